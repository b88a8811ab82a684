/*
 * Holds one key and its value as public, writable object fields, with nulls accepted.
 */
namespace ElleTix.Sys
{
    public class ValueMemberItem
    {
        public object Key;
        public object Value;

        public ValueMemberItem(object key, object value)
        {
            Key = key;
            Value = value;
        }
    }
}
