/*
 * Constant key names for log entries: request URI and id, response, status code, error code,
 * number and message, and duration.
 */
namespace WelneRo.ZalnoRel.Infrastructure.Logs.Constants
{
    public static class LogConstants
    {
        public const string RequestUri = "RequestUri";

        public const string Response = "Response";

        public const string RequestId = "Request-Id";

        public const string StatusCode = "StatusCode";

        public const string ErrorCode = "ErrorCode";

        public const string ErrorNum = "ErrorNum";

        public const string ErrorMessage = "ErrorMessage";

        public const string Duration = "Duration";

    }
}
