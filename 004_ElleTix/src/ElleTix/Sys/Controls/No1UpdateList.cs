namespace ElleTix.Sys
{
    /// <summary>One record that a No1Manager saves: the field mapper that holds it.</summary>
    public class No1UpdateList
    {
        public No1FieldMapper FieldMapper;
    }
}
