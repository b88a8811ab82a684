/*
 * Access levels; AddRemove and PermanentRemove take explicit values 4 and 8.
 */
namespace ElleTix.CallaRel.CLASSES
{
    public enum RoleMode
    {
        Locked, View, Edit, AddRemove = 4, PermanentRemove = 8
    }
}
