/*
 * Pairs one untyped key with one untyped value.
 */
namespace ElleTix.Sys
{
    public class ValueMemberItem
    {
        // Methods
        public ValueMemberItem(object key, object value)
        {
            this.Value = value;
            this.Key = key;
        }

        // Fields
        public object Key;
        public object Value;
    }
}
