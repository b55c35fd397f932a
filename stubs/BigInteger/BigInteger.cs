// Stand-in for the vendor BigInteger class (namespace Encryption_) that Encryption.Encrypte uses;
// no registry serves it, so it hands on to System.Numerics.BigInteger.
namespace Encryption_
{
    public class BigInteger
    {
        private readonly System.Numerics.BigInteger value;

        private BigInteger(System.Numerics.BigInteger value)
        {
            this.value = value;
        }

        // The bytes are read as an unsigned big-endian number.
        public BigInteger(byte[] inData)
        {
            byte[] little = new byte[inData.Length + 1];
            for (int i = 0; i < inData.Length; i++)
                little[i] = inData[inData.Length - 1 - i];
            value = new System.Numerics.BigInteger(little);
        }

        public BigInteger modPow(long exp, long n)
        {
            return new BigInteger(System.Numerics.BigInteger.ModPow(value, exp, n));
        }

        public static BigInteger operator *(BigInteger a, int b)
        {
            return new BigInteger(a.value * b);
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
