/*
 * Declares a single method that returns a language key string.
 */
namespace ElleTix.Sys
{
    public interface ILangSupport
    {
        string GetLangKey();
    }
}
