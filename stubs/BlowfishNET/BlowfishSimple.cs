// Stand-in for the vendor BlowfishNET library's BlowfishSimple, which no registry serves: it hands
// the cipher on to BouncyCastle's Blowfish engine (CBC, PKCS7 padding, a random IV per message).
// Text in is UTF-8; text out is the IV and the cipher text in hexadecimal, so it never holds the
// protocol's separators \x01 and \x02 nor '='.
using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace BlowfishNET
{
    public class BlowfishSimple
    {
        private byte[] key;

        public BlowfishSimple()
        {
        }

        public BlowfishSimple(string keyStr)
        {
            Initialize(keyStr);
        }

        public void Initialize(string keyStr)
        {
            key = Encoding.UTF8.GetBytes(keyStr);
        }

        public string Encrypt(string plainText)
        {
            byte[] iv = new byte[8];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(iv);
            byte[] cipher = Run(true, iv, Encoding.UTF8.GetBytes(plainText));
            StringBuilder hex = new StringBuilder((iv.Length + cipher.Length) * 2);
            foreach (byte b in iv) hex.Append(b.ToString("x2"));
            foreach (byte b in cipher) hex.Append(b.ToString("x2"));
            return hex.ToString();
        }

        public string Decrypt(string cipherText)
        {
            byte[] all = new byte[cipherText.Length / 2];
            for (int i = 0; i < all.Length; i++)
                all[i] = Convert.ToByte(cipherText.Substring(i * 2, 2), 16);
            byte[] iv = new byte[8];
            Array.Copy(all, iv, 8);
            byte[] cipher = new byte[all.Length - 8];
            Array.Copy(all, 8, cipher, 0, cipher.Length);
            return Encoding.UTF8.GetString(Run(false, iv, cipher));
        }

        private byte[] Run(bool encrypt, byte[] iv, byte[] input)
        {
            IBufferedCipher cipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new BlowfishEngine()), new Pkcs7Padding());
            cipher.Init(encrypt, new ParametersWithIV(new KeyParameter(key), iv));
            return cipher.DoFinal(input);
        }
    }
}
