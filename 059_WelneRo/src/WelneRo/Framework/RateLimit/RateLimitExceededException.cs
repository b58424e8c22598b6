using System;

namespace WelneRo.Framework.RateLimit
{
    /// <summary>
    /// The platform refused the request because too many were sent in a short time.
    /// </summary>
    public class RateLimitExceededException : Exception
    {
        public RateLimitExceededException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
