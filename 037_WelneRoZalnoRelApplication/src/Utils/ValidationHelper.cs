using System.Linq;

namespace WelneRo.ZalnoRel.Application.Utils
{
    /// <summary>
    /// Character checks used by the input validators.
    /// </summary>
    public static class ValidationHelper
    {
        /// <summary>
        /// True when every character of the text is a digit 0-9.
        /// </summary>
        public static bool IsContainsOnlyNumber(string text)
        {
            return text.All(c => c >= '0' && c <= '9');
        }
    }
}
