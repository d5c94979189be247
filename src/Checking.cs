/*
 * Calls two native functions that return ANSI text, hashes files to lowercase hex, and encrypts a
 * string into a Base64 DES token. The native wrappers copy each returned string into managed
 * memory, then free the native pointer. Each hash method opens the file read-only, lets other
 * readers share it, and hashes the whole stream.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace SYRIRO.BM
{
    public static class Checking
    {

        private const string _dllLocation = "SyriroCA.dll";
        [DllImport(_dllLocation, EntryPoint = "Coding", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Coding(string pchHashTxt, string pchHashXml);
        [DllImport(_dllLocation, EntryPoint = "Decoding", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Decoding(string pchCheckCode);

        public static string CodingFunction(string pchHashTxt , string pchHashXml)
        {
            IntPtr str = Coding( pchHashTxt,  pchHashXml);
            // The text is copied before the pointer is freed, because reading it after FreeHGlobal
            // would touch released memory.
            string result = Marshal.PtrToStringAnsi(str);
            Marshal.FreeHGlobal(str);
            return result;
        }
        public static string DecodingFunction(string pchCheckCode)
        {
            IntPtr str2 = Decoding(pchCheckCode);

            string result = Marshal.PtrToStringAnsi(str2);
            Marshal.FreeHGlobal(str2);

            return result;
        }

        public static string Get_MD5_Hash(string FileName)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            Stream stream = null;

            stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] data = md5.ComputeHash(stream);

            // BitConverter gives uppercase pairs joined by dashes, such as "D4-1D"; the return
            // strips the dashes and lowercases, so 16 bytes become 32 hex characters.
            string strMD5 = BitConverter.ToString(data);

            stream.Close();

            return strMD5.Replace("-", "").ToLower();
        }


        public static string Get_SHA256_Hash(string FileName)
        {
            SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider();

            Stream stream = null;

            stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] data = sha256.ComputeHash(stream);
            string strSHA256 = BitConverter.ToString(data);
            stream.Close();

            // A SHA-256 digest of 32 bytes gives a 64-character string.
            return strSHA256.Replace("-", "").ToLower();
        }


        public static string Get_SHA1_Hash(string FileName)
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();

            Stream stream = null;

            stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] data = sha1.ComputeHash(stream);
            string strSHA1 = BitConverter.ToString(data);
            stream.Close();

            // A SHA-1 digest of 20 bytes gives a 40-character string.
            return strSHA1.Replace("-", "").ToLower();
        }


        public static string  EncryptStringToken (string data , string sKey)
        {
            DES des = new DESCryptoServiceProvider();
            // The ASCII bytes of sKey serve as both key and IV. DES needs 8 bytes for each, so
            // sKey must be 8 ASCII characters or the assignment throws.
            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            ICryptoTransform encryptor = des.CreateEncryptor();
            CryptoStream encryptStream = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
            StreamWriter encryptWriter = new StreamWriter(encryptStream);
            // WriteLine adds a line terminator, so the encrypted text is data plus a newline.
            encryptWriter.WriteLine(data);
            // Closing the writer flushes the final padded block into ms; ToArray still works after
            // ms is closed.
            encryptWriter.Close();
            encryptStream.Close();
            return Convert.ToBase64String(ms.ToArray());
        }
    }
}
