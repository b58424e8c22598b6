/*
 * Applies a placeholder mask to free text by inserting separator characters, and strips those
 * separators again. TryFormatText first cleans its input with CleanFormattedText, so already
 * formatted text can be formatted again without doubling separators.
 */
using System.Linq;
using System.Text;

namespace WelneRo.Mitenex.Application.Utils
{
    public class MaskFormatter
    {
        /// <summary>
        /// Insert special separator character into mask if last entered character is equal to one we can find by same index in mask string.
        /// </summary>
        public static bool TryFormatText(string mask, string textInput, out string formattedText, params char[] maskSeparatorCharacter)
        {
            // On any failure the caller gets the original, uncleaned input back.
            formattedText = textInput;
            textInput = CleanFormattedText(textInput, maskSeparatorCharacter);
            if (string.IsNullOrWhiteSpace(textInput) || string.IsNullOrWhiteSpace(mask))
            {
                return false;
            }

            if (textInput.Length > mask.Length)
            {
                return false;
            }

            var sb = new StringBuilder();
            var maskIndex = 0;

            // Separators are emitted only before a following input character, so a trailing
            // separator never appears: with the barcode mask "123456" stays "123456" while
            // "1234567" becomes "123456-7". Non-separator mask characters are never copied; each
            // is replaced by the next input character.
            for (int i = 0; i < textInput.Length;)
            {
                // Catches input that fits the mask's full length but not its placeholders: 23
                // characters pass the length check against the 24-character barcode mask, yet run
                // out after its 22 placeholders.
                if (maskIndex >= mask.Length)
                {
                    return false;
                }

                char maskCharacter = mask[maskIndex];
                char formattedCharacter = textInput[i];

                if (maskSeparatorCharacter.Contains(maskCharacter))
                {
                    sb.Append(maskCharacter);
                    maskIndex++;
                    continue;
                }

                sb.Append(formattedCharacter);
                maskIndex++;
                i++;
            }

            formattedText = sb.ToString();
            return true;
        }

        /// <summary>
        /// This method omits mask separator characters from given text input
        /// </summary>
        public static string CleanFormattedText(string textInput, params char[] maskSeparatorCharacter)
        {
            var result = textInput;

            // Null, empty or whitespace-only text comes back unchanged, so null stays null.
            if (string.IsNullOrWhiteSpace(textInput))
            {
                return result;
            }

            var sb = new StringBuilder();

            for (int i = 0; i < textInput.Length; i++)
            {
                char formattedCharacter = textInput[i];

                if (maskSeparatorCharacter.Contains(formattedCharacter))
                {
                    continue;
                }

                sb.Append(formattedCharacter);
            }

            result = sb.ToString();

            return result;
        }
    }
}
