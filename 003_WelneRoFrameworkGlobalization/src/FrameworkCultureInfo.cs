/*
 * Provides a shared en-US specific culture whose date separator is explicitly set to "/", built
 * once in the static constructor.
 */
using System.Globalization;

namespace WelneRo.Framework.Globalization
{
    public static class FrameworkCultureInfo
    {
        public static CultureInfo CurrentCulture { get; }

        static FrameworkCultureInfo()
        {
            CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
            CurrentCulture.DateTimeFormat.DateSeparator = "/";
        }
    }
}
