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

            byte[] charWord = new byte[1];

            // převádění textu na pole bytů
            byte[] charFrom = Encoding.ASCII.GetBytes(message);

            // zašifrovaná zpráva (pole čísel)
            string arrByte = "";

            // pole pro zprávu určenou k zašifrování
            BigInteger[] bigFrom = new BigInteger[charFrom.Length];
            for (i = 0; i < bigFrom.Length; ++i)
            {
                charWord[0] = charFrom[i]; // vkládání jednotlivých prvků pole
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
