using System;

namespace WelneRo.Framework.Quota
{
    /// <summary>
    /// The platform refused the request because the caller's quota is used up.
    /// </summary>
    public class QuotaExceededException : Exception
    {
        public QuotaExceededException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
