using System.Security.Cryptography;
using Encryption;


namespace Decryption
{
    /// <summary>
    /// Holds no state, so creating an instance has no side effects.
    /// </summary>
    public class Decrypte
    {
        public Decrypte()
        {

        }
    }
}
