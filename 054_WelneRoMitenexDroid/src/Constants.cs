using System;
namespace WelneRo.Mitenex.Droid
{
    /// <summary>
    /// Build-wide constants; const values are compiled into every use, so changing one needs a
    /// rebuild of the callers.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Constatnts related to debugging
        /// </summary>
        public static class Debugging
        {
            /// <summary>
            /// set it to true for testing on debug , by default it is false.
            /// </summary>
            public const bool Debuggable = false;
        }

        /// <summary>
        /// Constatnts related to logging
        /// </summary>
        public static class Logging
        {
            /// <summary>
            /// Log message from serilog.
            /// </summary>
            public const string LogTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{SourceContext:l}] [{Level:l}] {Message:lj}{NewLine}{Exception}";
        }
    }
}
