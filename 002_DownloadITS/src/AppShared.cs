/*
 * Holds the database connection settings and the download base address shared across the program,
 * and provides symmetric string and file encryption helpers. EncryptString and DecryptString are a
 * matched pair. Both hash the key text with MD5 into a Triple DES key and use ECB with PKCS7
 * padding, so text encrypted by one decrypts with the other given the same key text, carried as
 * Base64. EncryptFile and DecryptFile are a separate DES pair whose key and IV both come from the
 * ASCII bytes of the key text. The four connection fields start empty and are filled by the
 * download form before it opens a database connection.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace DownloadITS
{
    public static class AppShared
    {
        /// <summary>
        /// Empty until SetParameter fills them; the version update step builds its SQL connection
        /// string from these four fields.
        /// </summary>
        public static string HostName = "";
        public static string DatabaseName = "";
        public static string DatabaseUserName = "";
        public static string DatabasePassword = "";
        /// <summary>
        /// Download paths are appended directly to this address, so it needs its trailing slash,
        /// e.g. DomainName + "downloads/" + file name.
        /// </summary>
        public static string DomainName = "http://www.downloads.example/";

        public static string EncryptString(string paraMessage, string encKey)
        {
            byte[] keyArray;
            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            
            // The 16-byte MD5 digest of the key text becomes the Triple DES key, so key text of
            // any length gives a valid key size.
            keyArray = hashmd5.ComputeHash(utf8.GetBytes(encKey));
            
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            
            byte[] toEncryptArray = utf8.GetBytes(paraMessage);
            
            try
            {
                // Returned as Base64 so the ciphertext can be stored as plain text, as the form
                // does when it writes the version file.
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length));
            }
            finally
            {
                // Clear releases the key material held by both providers whether or not the
                // transform throws.
                tdes.Clear();
                hashmd5.Clear();
            }

            
        }

       public static string DecryptString(string paraMessage, string decKey)
        {
            byte[] keyArray;
            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            keyArray = hashmd5.ComputeHash(utf8.GetBytes(decKey));

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            // The input must be Base64 as produced by EncryptString; other text throws
            // FormatException here.
            byte[] toEncryptArray = Convert.FromBase64String(paraMessage);
            
            try
            {
                // A wrong key usually surfaces as a CryptographicException from the padding check
                // rather than as garbled text.
                return utf8.GetString(tdes.CreateDecryptor().TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length));
            }
            finally
            {
                tdes.Clear();
                hashmd5.Clear();
            }
        }

       //Encryption (document to encrypted doc)
       public static void EncryptFile(string sInputFilename,string sOutputFilename, string encKey)
       {
           System.IO.FileStream fsInput = new System.IO.FileStream(sInputFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
           System.IO.FileStream fsEncrypted = new System.IO.FileStream(sOutputFilename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
           DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();
           //A 64 bit key and IV
           DES.Key = System.Text.Encoding.ASCII.GetBytes(encKey);
           // DES needs exactly 8 key bytes and an 8-byte IV, so the key text must be 8 ASCII
           // characters; other lengths make these setters throw.
           DES.IV = System.Text.Encoding.ASCII.GetBytes(encKey);
           ICryptoTransform encryptor = DES.CreateEncryptor();
           CryptoStream cryptostream = new CryptoStream(fsEncrypted, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
           // The whole input file is read into one buffer sized to its length, then written
           // through the CryptoStream; closing the crypto stream first flushes the final padded
           // block into the output file.
           byte[] bytearrayinput = new byte[fsInput.Length];
           fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
           cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
           cryptostream.Close();
           fsInput.Close();
           fsEncrypted.Close();
       }
       //decryption(encrypted doc to original)
       public static void DecryptFile(string sInputFilename,string sOutputFilename, string decKey)
       {
           // The output folder is created when missing, so callers can target a new directory.
           if (!Directory.Exists(Path.GetDirectoryName(sOutputFilename)))
           {
               Directory.CreateDirectory(Path.GetDirectoryName(sOutputFilename));
           }
           
           DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();
           DES.Key = System.Text.Encoding.ASCII.GetBytes(decKey);
           DES.IV = System.Text.Encoding.ASCII.GetBytes(decKey);
           System.IO.FileStream fsread = new System.IO.FileStream(sInputFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
           ICryptoTransform desdecrypt = DES.CreateDecryptor();
           CryptoStream cryptostreamDecr = new CryptoStream(fsread, desdecrypt, System.Security.Cryptography.CryptoStreamMode.Read);
           StreamWriter fsDecrypted = new StreamWriter(sOutputFilename);
           // The decrypted bytes are decoded by a StreamReader and rewritten by a StreamWriter, so
           // the output suits text content rather than arbitrary binary data.
           fsDecrypted.Write(new StreamReader(cryptostreamDecr).ReadToEnd());
           fsDecrypted.Flush();
           fsDecrypted.Close();
           fsread.Close();
       }
    }
}
