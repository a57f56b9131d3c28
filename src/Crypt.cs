/*
 * Hashes the UTF-8 bytes of src with MD5 and returns the 16-byte digest as 32 lowercase hex
 * characters, two per byte from the x2 format.
 */
using System.Security.Cryptography;
using System.Text;

namespace ServiceInfoClient
{
    class Crypt
    {
        public static string MD5String(string src)
        {
            byte[] ba = Encoding.UTF8.GetBytes(src);
            MD5CryptoServiceProvider md5Crypt = new MD5CryptoServiceProvider();
            byte[] bv = md5Crypt.ComputeHash(ba);
            md5Crypt.Clear();

            StringBuilder sb = new StringBuilder();

            foreach (byte v in bv) sb.Append(v.ToString("x2"));

            return sb.ToString();
        }
    }
}
