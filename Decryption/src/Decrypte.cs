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

        // The inverse of Encrypte.Encrypt: each "\u0004"-led number is (c^65537 mod n) * i for the
        // character c at 1-based position i; n = 38603 * 46301, so d = 1776882273.
        public string Decrypt(string mess)
        {
            System.Numerics.BigInteger n = 1787357503, d = 1776882273;
            string[] parts = mess.Split('\u0004');
            System.Text.StringBuilder plain = new System.Text.StringBuilder();
            for (int i = 1; i < parts.Length; i++)
            {
                System.Numerics.BigInteger c = System.Numerics.BigInteger.Parse(parts[i]) / i;
                plain.Append((char)(int)System.Numerics.BigInteger.ModPow(c, d, n));
            }
            return plain.ToString();
        }
    }
}
