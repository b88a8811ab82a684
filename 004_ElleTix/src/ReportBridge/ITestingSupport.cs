/*
 * Declares one parameterless method that runs the implementer's automatic test.
 */
namespace ElleTix.Sys
{
    public interface ITestingSupport
    {
        void DoAutoTest();
    }
}
