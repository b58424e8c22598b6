using System;

namespace WelneRo.ZalnoRel.Application.Services.Models
{
    /// <summary>
    /// Http error code supported.
    /// </summary>
    public class ResponseErrorCode
    {
        /// <summary>
        /// Instances are only created by the static properties below, so the set of codes is fixed.
        /// </summary>
        private ResponseErrorCode(string code)
        {
            Code = code;
        }

        /// <summary>
        /// Http error code.
        /// </summary>
        public string Code { get; }

        /// <summary>
        /// Check if a specified code match supported error code.
        /// </summary>
        /// <param name="responseCode">the specified error code to check.</param>
        /// <returns>True if match, else false.</returns>
        public bool IsError(string responseCode)
        {
            // Matching is exact apart from case; a null responseCode returns false, while the
            // stored Code is never null.
            return Code.Equals(responseCode, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Bad request error code.
        /// </summary>
        public static ResponseErrorCode BadRequestError { get; } = new ResponseErrorCode("400");

        /// <summary>
        /// Reward error code.
        /// </summary>
        public static ResponseErrorCode RewardError { get; } = new ResponseErrorCode("400.1");

        /// <summary>
        /// Product error code.
        /// </summary>
        public static ResponseErrorCode ProductError { get; } = new ResponseErrorCode("400.2");

        /// <summary>
        /// Product options error code
        /// </summary>
        public static ResponseErrorCode OptionError { get; } = new ResponseErrorCode("400.3");

        /// <summary>
        /// Cart Not valid error code
        /// </summary>
        public static ResponseErrorCode CartNotValidError { get; } = new ResponseErrorCode("400.4");

        /// <summary>
        /// Promocode or gift card error code
        /// </summary>
        public static ResponseErrorCode PromocodeNotValidError { get; } = new ResponseErrorCode("400.5");

        /// <summary>
        /// Pickup Time not valid error code
        /// </summary>
        public static ResponseErrorCode PickupTimeNotValidError { get; } = new ResponseErrorCode("400.6");

        /// <summary>
        /// Delivery address valid error code
        /// </summary>
        public static ResponseErrorCode DeliveryAddressValidError { get; } = new ResponseErrorCode("400.7");

        /// <summary>
        /// Gratuities validation error code
        /// </summary>
        public static ResponseErrorCode TipsNotValidError { get; } = new ResponseErrorCode("400.9");

        /// <summary>
        /// UpSell validation error code
        /// </summary>
        public static ResponseErrorCode UpSellNotValidError { get; } = new ResponseErrorCode("400.11");

        /// <summary>
        /// Not authenticated/authorized error code.
        /// </summary>
        public static ResponseErrorCode Unauthorized { get; } = new ResponseErrorCode("401");

        /// <summary>
        /// Product not found or indelible error code.
        /// </summary>
        public static ResponseErrorCode ProductNotFoundError { get; } = new ResponseErrorCode("404.1");

        /// <summary>
        /// Order not exists error code.
        /// </summary>
        public static ResponseErrorCode OrderNotFoundError { get; } = new ResponseErrorCode("404.2");

        /// <summary>
        /// Validation error code.
        /// </summary>
        public static ResponseErrorCode ValidationError { get; } = new ResponseErrorCode("422");

        /// <summary>
        /// Social validation error code.
        /// </summary>
        public static ResponseErrorCode SocialSignUpValidationError { get; } = new ResponseErrorCode("422.1");

        /// <summary>
        /// Missing parameter error code.
        /// </summary>
        public static ResponseErrorCode RequestContextError { get; } = new ResponseErrorCode("428");

        /// <summary>
        /// Internal server error error code.
        /// </summary>
        public static ResponseErrorCode InternalServerError { get; } = new ResponseErrorCode("500");
    }
}
