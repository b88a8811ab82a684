namespace ElleTix.Sys
{
    /// <summary>
    /// The two-argument form its callers use (the saved connection files): text encrypted under a
    /// pass phrase with the class's own key bytes as the initialisation vector, so Decrypt reverses
    /// Encrypt. The key bytes are the placeholder the class holds, so files written by other
    /// builds do not decrypt here.
    /// </summary>
    public partial class CryptService
    {
        public static string Encrypt(string text, string passPhrase)
        {
            CryptService c = new CryptService();
            return c.Encrypt(text ?? "", passPhrase, c.key);
        }

        public static string Decrypt(string text, string passPhrase)
        {
            CryptService c = new CryptService();
            return c.Decrypt(text ?? "", passPhrase, c.key);
        }
    }
}
