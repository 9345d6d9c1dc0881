/*
 * Derives a password by shifting each ASCII byte of the cafe code up by the digit at the same
 * position in the token.
 */
using System;
using System.Windows.Forms;
using System.Text;
using CCMBusiness;

namespace CCMUI.UILibrary
{
    public class OnlineVerification
    {
        public static string GeneratePassword(string xiCafeCode, string xiToken)
        {
            string lcPassword = string.Empty;  

            try
            {
                System.Text.ASCIIEncoding AE = new ASCIIEncoding();
                byte[] Codes = AE.GetBytes(xiCafeCode);
                byte[] sCodes = new byte[Codes.Length];
                for (int i = 0; i < Codes.Length; i++)
                {
                    // Each token character must be a digit; for example, 'A' (65) with token digit
                    // '3' gives 68, 'D'.
                    int tmp = Convert.ToInt32(Codes[i]) + Convert.ToInt32(xiToken[i].ToString());
                    sCodes[i] = Convert.ToByte(tmp); 
                }
                lcPassword = AE.GetString(sCodes); 
            }
            catch 
            { 
            }
            // Returns empty when any step throws, such as a short token or a non-digit character.
            return lcPassword;
        }
    }
}
