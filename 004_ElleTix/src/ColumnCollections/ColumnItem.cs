using System;

/// <summary>
/// A toolbox entry: the control type a toolbox item creates and its caption; also the drag-and-drop
/// payload of the toolbox (DesignSurfaceToolboxBridge accepts drops holding one).
/// </summary>
internal class ColumnItem
{
    public string Name;
    public Type Type;
}
