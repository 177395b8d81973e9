/*
 * Scrambles and restores strings by XOR-ing every character with the same fixed key. EnCrypt
 * appends a four-character marker before scrambling, and DeCrypt unscrambles and then drops the
 * last four characters. A string is therefore restored only when it was produced by EnCrypt.
 */
using System;
using System.Text;
using System.Windows.Forms;

// The Back Layer
namespace guNa.Back_Layer.Utilities
{
    // Class that will support the xml security
    public class Secure
    {
        // Default constructor
        public Secure()
        {
        }
        /// <summary>
        /// Because XOR with a fixed key is its own inverse, applying it twice returns the original
        /// character. For example, 'A' (65) ^ 29 gives 92 ('\'), and 92 ^ 29 gives 65 again.
        /// </summary>
        public string EnCrypt(string stringToEncrypt)
        {
            // The encryption key
            int     theKey                  = 29;
            // Append guNa to the end of the string which will allow for 
            // verification after the string is decrypted and stripped down
            stringToEncrypt                += "guNa";

            // Convert string to be encrypted into a string builder
            StringBuilder  strTempStringBuilder     = new StringBuilder(stringToEncrypt);
            
            // Output length always equals input length plus the four marker characters, since each
            // character maps to exactly one character.
            StringBuilder  strEncryptedString       = new StringBuilder(stringToEncrypt.Length);
            
            for(int i = 0 ; i < stringToEncrypt.Length ;i++)
            {
                // Get a character from the original stirng
                char chTempChar = strTempStringBuilder[i];
                // Encrypt the character using the encryption key
                chTempChar = (char)(chTempChar ^ theKey);
                // Append encrypted char to the string builder
                strEncryptedString.Append(chTempChar);
            }
            // Return the encrypted string as a new string
            return strEncryptedString.ToString();
        }
        /// <summary>
        /// Applies the same XOR as EnCrypt, so each scrambled character returns to its original
        /// value.
        /// </summary>
        public string DeCrypt(string stringToDeCrypt)
        {
            // The "encryption" key
            int     theKey                  = 29;   
            
            // Convert the string to be decrypted into a string builder
            StringBuilder  strTempStringBuilder = new StringBuilder(stringToDeCrypt);
            
            StringBuilder  strDeCryptedString = new StringBuilder(stringToDeCrypt.Length);

            for (int i = 0 ; i < stringToDeCrypt.Length ;i++)
            {
                // Get a char from the original string
                char chTempChar     = strTempStringBuilder[i] ;
                // Decrypt the character using the encryption key
                chTempChar          = (char)(chTempChar ^ theKey);
                // Append the decrypted character to the string builder
                strDeCryptedString.Append(chTempChar);
            }
            
            // Drops the last four characters whatever they are; input shorter than four characters
            // makes Substring throw ArgumentOutOfRangeException.
            String newString        = strDeCryptedString.ToString();
            // Remove guNa from the end of the new string
            newString               = newString.Substring(0, (newString.Length - 4));
            // Return the decrypted string as a new string
            return newString.ToString();
        }
    }
}
