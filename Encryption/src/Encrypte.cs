using System.Text;
using System;
using Encryption_;

namespace Encryption
{
    public class Encrypte
    {
        //Šifrování
        // - index je pozice prvku v textu
        public string Encry(string message, int index)
        {
            int i;  // proměná pro cykly

            byte[] charWord = new byte[2];

            // převádění textu na pole bytů
            // Each character gives one number, its UTF-16 code (two big-endian bytes), so a
            // character outside ASCII keeps its code instead of becoming '?'.
            byte[] charFrom = Encoding.BigEndianUnicode.GetBytes(message);

            // zašifrovaná zpráva (pole čísel)
            string arrByte = "";

            // pole pro zprávu určenou k zašifrování
            BigInteger[] bigFrom = new BigInteger[message.Length];
            for (i = 0; i < bigFrom.Length; ++i)
            {
                charWord[0] = charFrom[2 * i]; // vkládání jednotlivých prvků pole
                charWord[1] = charFrom[2 * i + 1];
                // do bitu
                bigFrom[i] = new BigInteger(charWord);
            }

            // pole pro zašifrovanou zprávu
            BigInteger[] bigTo = new BigInteger[bigFrom.Length];

            // převádění pole bytů na znaky
            for (i = 0; i < bigTo.Length; ++i)
            {
                bigTo[i] =
                    bigFrom[i].modPow(65537, 1787357503);
                    bigTo[i] *= index;
                arrByte += "\u0004";
                arrByte += bigTo[i].ToString();
            }

            return arrByte;
        }

        //Желательно использовать это (шифрация)
         public string Encrypt(string mess)
        {
            int i = 0;
            string secret = "";
            for(i=0;i<mess.Length; i++){
                secret += Encry(Convert.ToString(mess[i]), i+1);
            }
            return secret;
        }
    }
}
