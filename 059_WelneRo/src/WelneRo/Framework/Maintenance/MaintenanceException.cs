/*
 * Wraps another exception as the inner cause, with either a default localized error message or one
 * the caller supplies.
 */
using System;
using WelneRo.Framework.Localization;

namespace WelneRo.Framework.Maintenance
{
    public class MaintenanceException : Exception
    {
        public MaintenanceException(Exception innerException)
            : base(CoreStrings.Maintenance_Error, innerException)
        {
        }

        /// <summary>
        /// The caller's message replaces the default text, and the inner exception is still kept as
        /// the cause.
        /// </summary>
        public MaintenanceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
