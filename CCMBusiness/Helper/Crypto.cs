/*
 * Decrypts a DES-encrypted file into a stream that can be read, with the key and IV both taken
 * from the ASCII bytes of KEY.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CCMBusiness.Helper
{
  public class Crypto
  {
    private static string KEY = "n¿žW¸DÜ";

    public static Stream DecryptFile(string xiInputFilename)
    {
      CryptoStream encStream = null;
      FileStream fsInput = null;
      try
      {
        DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
        provider.Key = Encoding.ASCII.GetBytes(KEY);
        provider.IV = Encoding.ASCII.GetBytes(KEY);
        fsInput = new FileStream(xiInputFilename, FileMode.Open, FileAccess.Read);
        MemoryStream buffStream = new MemoryStream();
        buffStream.SetLength(fsInput.Length);
        // Reading into GetBuffer leaves the memory stream's position at 0, so the CryptoStream
        // reads from the first byte. The whole file is held in memory.
        fsInput.Read(buffStream.GetBuffer(), 0, (int)fsInput.Length);
        buffStream.Flush();
        // Create the decryptor and Input and Out streams
        ICryptoTransform desdecrypt = provider.CreateDecryptor();
        //Attach the encrypted file to the decryptor reader.

        encStream = new CryptoStream(buffStream, desdecrypt,CryptoStreamMode.Read);
      }
      catch { throw; }
      finally { if (fsInput != null) fsInput.Close(); }
      // The caller owns the returned stream, and reading it yields the decrypted bytes; the input
      // file is already closed.
      return encStream;
    }    
  }
}
