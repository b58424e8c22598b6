/*
 * Keeps a fixed list of response error codes as shared static instances, each wrapping a string
 * made of an HTTP status and an optional dotted sub-code, such as "400.4". Code that reads a
 * response compares its raw code string against one of these instances through IsError.
 */
using System;

namespace WelneRo.Framework.Core.Services.Models
{
    public class ResponseErrorCode
    {
        private const string Separator = ".";

        /// <summary>
        /// Each property is created once by its initializer and returns the same instance on every
        /// read, so instances can be compared by reference as well as by Code.
        /// </summary>
        public static ResponseErrorCode BadRequestError { get; } = new ResponseErrorCode("400");

        public static ResponseErrorCode RewardError { get; } = new ResponseErrorCode("400.1");

        public static ResponseErrorCode ProductError { get; } = new ResponseErrorCode("400.2");

        public static ResponseErrorCode OptionError { get; } = new ResponseErrorCode("400.3");

        public static ResponseErrorCode CartNotValidError { get; } = new ResponseErrorCode("400.4");

        public static ResponseErrorCode PromocodeNotValidError { get; } = new ResponseErrorCode("400.5");

        public static ResponseErrorCode PickupTimeNotValidError { get; } = new ResponseErrorCode("400.6");

        public static ResponseErrorCode AmbiguousDeliveryAddressError { get; } = new ResponseErrorCode("400.7");

        public static ResponseErrorCode DeliveryAddressError { get; } = new ResponseErrorCode("400.10");

        public static ResponseErrorCode UpSellNotValidError { get; } = new ResponseErrorCode("400.11");

        public static ResponseErrorCode OnlineOrderingUnavailableError { get; } = new ResponseErrorCode("400.12");

        public static ResponseErrorCode Unauthorized { get; } = new ResponseErrorCode("401");

        public static ResponseErrorCode NotFoundError { get; } = new ResponseErrorCode("404");

        public static ResponseErrorCode ProductNotFoundError { get; } = new ResponseErrorCode("404.1");

        public static ResponseErrorCode OrderNotFoundError { get; } = new ResponseErrorCode("404.2");

        public static ResponseErrorCode ValidationError { get; } = new ResponseErrorCode("422");

        public static ResponseErrorCode SocialSignUpValidationError { get; } = new ResponseErrorCode("422.1");

        public static ResponseErrorCode RequstContextError { get; } = new ResponseErrorCode("428");

        public static ResponseErrorCode InternalServerError { get; } = new ResponseErrorCode("500");

        public string Code { get; }

        /// <summary>
        /// The constructor is private, so the properties above are the only codes that can exist.
        /// </summary>
        private ResponseErrorCode(string code)
        {
            Code = code;
        }

        /// <summary>
        /// Matches only the whole string, ignoring case: "400.1" matches RewardError but not
        /// BadRequestError, and a null argument gives false.
        /// </summary>
        public bool IsError(string responseCode)
        {
            return Code.Equals(responseCode, StringComparison.OrdinalIgnoreCase);
        }
    }
}
