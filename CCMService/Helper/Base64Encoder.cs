using System;

namespace CCMService.Helper
{
    /// <summary>
    /// Base64 text of a file's bytes (customer photos, the client update package).
    /// </summary>
    public class Base64Encoder
    {
        private byte[] source;

        public Base64Encoder(byte[] xiSource)
        {
            source = xiSource;
        }

        public char[] GetEncoded()
        {
            return Convert.ToBase64String(source).ToCharArray();
        }
    }
}
