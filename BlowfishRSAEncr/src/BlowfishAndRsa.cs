/*
 * Combines RSA and Blowfish: the key string is RSA-encrypted, and the message is
 * Blowfish-encrypted with that same plain key, so the pair can be sent together. Each constructor
 * stores its inputs, sets the direction flags and lets getData fill the opposite pair. The
 * parameterless constructor builds the cipher objects, which the Encrypt and Decrypt methods then
 * re-key on each call. GenerateRandomKey builds a five-character key from a SecureRandom, which
 * draws from a cryptographic generator.
 */
using System;
using System.Linq;
using System.Text;

using System.Security.Cryptography;

using BlowfishNET;

using Encryption;
using Decryption;

namespace BlowfishRSAEncr
{
    public class BlowfishAndRsa
    {
        /// <summary>
        /// Created by every constructor, so Encrypt and Decrypt can re-key it after any of them.
        /// </summary>
        private BlowfishNET.BlowfishSimple blowfishEncrDecr;
        private Encryption.Encrypte RSAEncryptor;
        private Decryption.Decrypte RSADecryptor;
        private string decryptedKey = "";
        private string decryptedText = "";
        private string encryptedKey = "";
        private string encryptedText = "";

        /// <summary>
        /// These flags choose which branch getData takes, so constructors must set them before
        /// calling it.
        /// </summary>
        private bool flagEncrypt = false;
        private bool flagDecrypt = false;

        public string EncryptedKey
        {
            get { return this.encryptedKey; }
        }
        public string DecryptedKey
        {
            get { return this.decryptedKey; }
        }
        public string EncryptedMessage
        {
            get { return this.encryptedText; }
        }
        public string DecryptedMessage
        {
            get { return this.decryptedText; }

        }

        /// <summary>
        /// BlowfishAndRsa : Constructor for calculating Encrypted Data from KeyString and MessageString
        /// </summary>
        public BlowfishAndRsa(string keyString, string textString)
        {
            // Set before getData runs, because getData reads these flags to choose the encrypt
            // branch.
            this.flagEncrypt = true;
            this.flagDecrypt = false;
            this.decryptedKey = keyString;
            this.decryptedText = textString;

            string[] encryptedData = new string[2];
            encryptedData = getData(this.decryptedKey, this.decryptedText);
            encryptedKey = encryptedData[0];
            encryptedText = encryptedData[1];

        }

        /// <summary>
        /// BlowfishAndRsa : Constructor for calculating Decrypted Data from Encrypted Data
        /// </summary>
        public BlowfishAndRsa(string[] encryptedData)
        {
            string[] tempData = new string[2];
            this.flagEncrypt = false;
            this.flagDecrypt = true;
            // Index 0 must hold the RSA-encrypted key and index 1 the Blowfish ciphertext, so the
            // array needs at least two elements.
            this.encryptedKey = encryptedData[0];
            this.encryptedText = encryptedData[1];
            tempData = getData(this.encryptedKey, this.encryptedText);
            this.decryptedKey = tempData[0];
            this.decryptedText = tempData[1];
        }

        /// <summary>
        /// BlowfishAndRsa : Constructor for calculating Encrypted and Decrypted Data of Any one Type
        /// </summary>
        public BlowfishAndRsa()
        {
            this.RSADecryptor = new Decryption.Decrypte();
            this.RSAEncryptor = new Encryption.Encrypte();
            this.blowfishEncrDecr = new BlowfishSimple();
        }
       private string[] getData(string key, string text)
        {
            // If neither flag is set, both entries are returned as null.
            string[] finalData = new string[2];
            if (this.flagEncrypt == true)
            {
                // Blowfish is keyed with the plain key here, while RSA encrypts that same key for
                // the receiver.
                this.blowfishEncrDecr = new BlowfishNET.BlowfishSimple(key);
                this.RSAEncryptor = new Encryption.Encrypte();
                this.RSADecryptor = new Decryption.Decrypte();
                finalData[0] = RSAEncryptor.Encrypt(key);
                finalData[1] = blowfishEncrDecr.Encrypt(text);
            }
            else
            {
                if (this.flagDecrypt == true)
                {
                    this.RSADecryptor = new Decryption.Decrypte();
                    this.RSAEncryptor = new Encryption.Encrypte();
                    // The key must be RSA-decrypted first, because the plain key is needed to
                    // build the Blowfish instance that decrypts the text.
                    finalData[0] = RSADecryptor.Decrypt(key);
                    this.blowfishEncrDecr = new BlowfishNET.BlowfishSimple(finalData[0]);
                    finalData[1] = blowfishEncrDecr.Decrypt(text);
                }
            }
            return finalData;
        }

        /// <summary>
        /// Encrypt : function for encrypting message with key
        /// </summary>
        public string[] Encrypt(string key, string message)
        {
            this.decryptedKey = key;
            this.decryptedText = message;
            string[] encryptedData = new string[2];
            this.encryptedKey = RSAEncryptor.Encrypt(decryptedKey);
            // Re-keys the existing Blowfish object, so one instance serves repeated calls with
            // different keys.
            this.blowfishEncrDecr.Initialize(decryptedKey);
            this.encryptedText = blowfishEncrDecr.Encrypt(decryptedText);

            encryptedData[0] = this.encryptedKey;
            encryptedData[1] = this.encryptedText;

            return encryptedData;
        }

        /// <summary>
        /// Decrypt : function for Decrypting Message with Key
        /// </summary>
        public string[] Decrypt(string encryptedKey, string encryptedMessage)
        {
            this.encryptedKey = encryptedKey;
            this.encryptedText = encryptedMessage;
            string[] decrytedData = new string[2];
            this.decryptedKey = this.RSADecryptor.Decrypt(this.encryptedKey);
            // Uses the key just recovered by RSA, so the two steps cannot be swapped.
            this.blowfishEncrDecr.Initialize(decryptedKey);
            this.decryptedText = this.blowfishEncrDecr.Decrypt(encryptedText);
            decrytedData[0] = this.decryptedKey;
            decrytedData[1] = this.decryptedText;
            return decrytedData;
        }

        /// <summary>
        /// Encrypt_RSA : Encrypt Using RSA
        /// </summary>
        public string Encrypt_RSA(string message)
        {
            return this.RSAEncryptor.Encrypt(message);
        }


        /// <summary>
        /// Decrypt_RSA : Decrypt Message Using RSA
        /// </summary>
        public string Decrypt_RSA(string message)
        {
            return this.RSADecryptor.Decrypt(message);
        }

        /// <summary>
        /// GenerateRandomKey : For Obtainin 5 characters long random sample
        /// </summary>
        public string GenerateRandomKey()
        {
            // Only Next(int, int) is called below, and SecureRandom overrides exactly that
            // overload.
            Random r = new SecureRandom();
            char[] s = new char[5];
            string key = "";
            // Yields 0 to 3, so after the increment below the first character lands at position 1
            // to 4. Each later step moves one position, modulo 5, so all five slots are filled
            // once. For example, a start of 2 fills slots 3 and 4 with lowercase letters, slot 0
            // with an uppercase letter, slot 1 with a digit and slot 2 with a symbol.
            int i = r.Next(0, 4);
            int val = 0;

            i = (i + 1) % 5;
            // The upper bound is exclusive, so this yields codes 97 to 121.
            val = r.Next(97, 122);
            s[i] = (char)val;

            i = (i + 1) % 5;
            val = r.Next(97, 122);
            s[i] = (char)val;

            i = (i + 1) % 5;
            val = r.Next(65, 90);
            s[i] = (char)val;

            i = (i + 1) % 5;
            val = r.Next(48, 57);
            s[i] = (char)val;

            i = (i + 1) % 5;
            // Picks one of four symbol ranges: 0 gives codes 33 to 46, 2 gives 58 to 63, 3 gives
            // 91 to 95, and 1 falls through to 123 to 125.
            val = r.Next(0, 4);
            if (val == 0)
            {
                val = r.Next(33, 47);
            }
            else
            {
                if (val == 2)
                {
                    val = r.Next(58, 64);
                }
                else
                {
                    if (val == 3)
                    {
                        val = r.Next(91, 96);
                    }
                    else
                    {
                        val = r.Next(123, 126);
                    }
                }
            }
            s[i] = (char)val;
            // Each "" turns the expression into string concatenation. Without them, adding two
            // chars would produce an int sum.
            key = s[0] + "" + s[1] + "" + s[2] + "" + s[3] + "" + s[4];
            return key;
        }

        /// <summary>
        /// Overrides only Next(int, int), so any other Random member called on it uses the base
        /// implementation.
        /// </summary>
        private sealed class SecureRandom : Random
        {
            private readonly RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

            public override int Next(int minValue, int maxValue)
            {
                // An empty or reversed range returns minValue without drawing any bytes.
                if (minValue >= maxValue)
                {
                    return minValue;
                }
                uint range = (uint)(maxValue - minValue);
                // Rejection sampling removes modulo bias. For a range of 4, uint.MaxValue % 4 is
                // 3, so the limit is 4294967292. Values below it span a count divisible by 4,
                // giving each result an equal chance.
                uint limit = uint.MaxValue - (uint.MaxValue % range);
                byte[] buffer = new byte[4];
                uint value;
                do
                {
                    rng.GetBytes(buffer);
                    value = BitConverter.ToUInt32(buffer, 0);
                }
                while (value >= limit);
                // The result stays in the range from minValue up to, but not including, maxValue.
                return (int)(minValue + (value % range));
            }
        }
    }
}
