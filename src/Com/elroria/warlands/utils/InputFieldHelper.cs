using System;
using UnityEngine.UI;

namespace com.elroria.warlands.utils
{
    public static class InputFieldHelper
    {
        /// <summary>
        /// Validates UTF32 characters and prevents the creation of corrupt byte sequences that might break your UICanvases
        /// This can happen when typing valid unicode characters that are outside the range of the basic multin lingual plane
        /// 
        /// Call this method only on Android to make sure that all necessary characters are supported:
        /// androidInputField.onValidateInput += (i,c,a) => ValidateUtf32(i, c, a);
        /// 
        ///  </summary>
        /// <param name="input">Current Textfield Content</param>
        /// <param name="charIndex">Index of the character at hand</param>
        /// <param name="addedChar">New Character to add</param>
        /// <returns>Validated Character</returns>
        public static char ValidateUtf32(string input, int charIndex, char addedChar)
        {
            try
            {
                // Throws for a lone surrogate half (0xD800 to 0xDFFF), which is how a character
                // outside the basic plane arrives, one char at a time.
                char.ConvertFromUtf32(addedChar);
            }
            catch (Exception)
            {
                // A returned char 0 makes InputField drop the character instead of appending it.
                return ((char)0);
            }
            return addedChar;

        }

    }
}
