namespace App.Conditions
{
    /// <summary>
    /// "Đặt điều kiện" of the report column tree (ColumnDesigner.ColumnTreeEditor; the class was missing,
    /// written from its callers): the column's condition, edited as the view editor's
    /// ConditionEditor.ConditionEditorForm edits it.
    /// </summary>
    internal class ConditionForm : ConditionEditor.ConditionEditorForm
    {
        public ConditionForm(string condition) : base(condition)
        {
        }
    }
}
