/*
 * Groups compile-time app settings: a debugging flag and a log output template.
 */
namespace WelneRo.ZalnoRel.Droid
{
    public static class Constants
    {
        public static class Debugging
        {
            public const bool Debuggable = false;
        }

        public static class Logging
        {
            /// <summary>
            /// Fields in braces hold a timestamp with milliseconds and offset, then the source
            /// context, level, message and exception.
            /// </summary>
            public const string LogTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{SourceContext:l}] [{Level:l}] {Message:lj}{NewLine}{Exception}";
        }
    }
}
