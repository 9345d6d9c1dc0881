/*
 * Encrypts a file into another file and decrypts one into a readable stream, both with DES using
 * the KEY bytes as both key and IV, so a file written by EncryptFile is read back by DecryptFile.
 * Both methods read the whole input file into memory first. DecryptFile hands back an open
 * CryptoStream over that copy, and the caller reads the plain bytes from it and must dispose it.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace CCMUI.UILibrary
{
    public class Crypto
    {
        #region Properties
        private static string KEY = "n??W??D?";
        #endregion

        public static void EncryptFile(string xiInputFilename, string xiOutputFilename)
        {
            FileStream lcInFile = null;
            FileStream lcOutFile = null;
            CryptoStream lcEncryptStream = null;
            try
            {
                lcInFile = new FileStream(xiInputFilename, FileMode.Open, FileAccess.Read);
                lcOutFile = new FileStream(xiOutputFilename, FileMode.Create, FileAccess.Write);
                DESCryptoServiceProvider lcCryptoService = new DESCryptoServiceProvider();
                // DES takes an 8-byte key and IV, so KEY must stay eight ASCII characters for
                // these assignments to succeed.
                lcCryptoService.Key = Encoding.ASCII.GetBytes(KEY);
                lcCryptoService.IV = Encoding.ASCII.GetBytes(KEY);
                ICryptoTransform lcEncrypt = lcCryptoService.CreateEncryptor();
                lcEncryptStream = new CryptoStream(lcOutFile, lcEncrypt, CryptoStreamMode.Write);

                Byte[] bin = new Byte[lcInFile.Length];
                lcInFile.Read(bin, 0, bin.Length);
                lcEncryptStream.Write(bin, 0, bin.Length);
            }
            catch
            {
                throw;
            }
            finally
            {
                // The CryptoStream is closed before the output file, so its final padded block is
                // written while the file is still open.
                if (lcEncryptStream != null)
                    lcEncryptStream.Close();
                if (lcInFile != null)
                    lcInFile.Close();
                if (lcOutFile != null)
                    lcOutFile.Close();
            }
        }
        
        public static Stream DecryptFile(string xiInputFilename)
        {
            CryptoStream lcDecryptStream = null;

            FileStream lcInFile = null;
            try
            {
                DESCryptoServiceProvider lcCryptoService = new DESCryptoServiceProvider();
                lcCryptoService.Key = Encoding.ASCII.GetBytes(KEY);
                lcCryptoService.IV = Encoding.ASCII.GetBytes(KEY);

                lcInFile = new FileStream(xiInputFilename, FileMode.Open, FileAccess.Read);
                MemoryStream lcInMemoryStream = new MemoryStream();
                lcInMemoryStream.SetLength(lcInFile.Length);
                // The file is read straight into the stream's buffer. The stream's position stays
                // at 0, so decryption starts at the first byte.
                lcInFile.Read(lcInMemoryStream.GetBuffer(), 0, (int)lcInFile.Length);
                lcInMemoryStream.Flush();

                ICryptoTransform lcDecrypt = lcCryptoService.CreateDecryptor();
                lcDecryptStream = new CryptoStream(lcInMemoryStream, lcDecrypt, CryptoStreamMode.Read);
               
            }
            catch
            {
            }
            finally
            {
                if (lcInFile != null)
                    lcInFile.Close();
            }
            // Any exception above is caught, so null comes back when the file cannot be opened or
            // the key is rejected.
            return lcDecryptStream;
        }

    }
}
