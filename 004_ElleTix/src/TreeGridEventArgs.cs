/*
 * Two classes each wrap a TreeGridNode by passing it to the TreeGridNodeEventBase constructor, and
 * differ only in name.
 */
using System; using System.Runtime.CompilerServices; namespace ElleTix.Sys {

public class CollapsedEventArgs : TreeGridNodeEventBase
{
    /// <summary>
    /// NoInlining stops the JIT from inlining this constructor into its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
public CollapsedEventArgs(TreeGridNode node) : base(node) { }
}

public class ExpandedEventArgs : TreeGridNodeEventBase
{
    [MethodImpl(MethodImplOptions.NoInlining)]
public ExpandedEventArgs(TreeGridNode node) : base(node) { }
} }
