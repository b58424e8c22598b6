/*
 * Maps the error object returned when an order submit fails to text for the user. Code, num and
 * message come from the JSON body. GetUserFriendlyErrorMessage turns ErrorNumber into a localized
 * resource string. GetFullErrorText joins the raw fields with that result. The extensions test
 * ErrorNumber for two specific values.
 */
using System;
using Newtonsoft.Json;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Services.Payment.ErrorHandlers
{
    [Serializable]
    public class PaymentError
    {
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        [JsonProperty(PropertyName = "num")]
        public int ErrorNumber { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string ErrorMessage { get; set; }

        public string GetUserFriendlyErrorMessage()
        {
            // The switch keys on ErrorNumber, not Code. Any number not listed, such as 2, 202 or
            // 214, falls to the generic failure text in default.
            switch (ErrorNumber)
            {
                // Numbers 1 and 200 return the server's message unchanged, so its wording reaches
                // the user as sent.
                case 1:
                    return ErrorMessage;
                case 3:
                    return Strings.Order_Submit_Wrong_User_Text;
                case 4:
                    return Strings.Order_Submit_Too_Many_Requests_Text;
                case 8:
                    return Strings.Order_Submit_Vendor_Configuration_Error_Text;
                case 9:
                    return Strings.Order_Submit_Operation_Error_Text;
                case 100:
                    return Strings.Order_Submit_User_Authtoken_Error_Text;
                case 200:
					return ErrorMessage;
                case 201:
                    // These formatted cases call string.Format with Environment.NewLine as
                    // argument 0 and ErrorMessage as argument 1. The resource text decides where
                    // each appears.
                    return string.Format(Strings.Order_Submit_Coupon_Error_Text,
                        Environment.NewLine, ErrorMessage);
                case 203:
                    return Strings.Order_Submit_Payment_Decline_Text;
                case 204:
                    return Strings.Order_Submit_Payment_Address_Error_Text;
                case 205:
                    return Strings.Order_Submit_Cvv_Error_Text;
                case 206:
                    return Strings.Order_Submit_Wanted_Time_Error_Text;
                case 207:
                    return Strings.Order_Submit_Obsolete_Application_Error_Text;
                case 208:
                    return string.Format(Strings.Order_Submit_Apply_Reward_Error_Text,
                        Environment.NewLine, ErrorMessage);
                case 209:
                    return Strings.Order_Submit_Already_Submitted_Error_Text;
                case 210:
                    return Strings.Order_Submit_Capacity_Throttled_Error_Text;
                case 211:
                    return string.Format(Strings.Order_Submit_Item_Currently_Unavailable_Error_Text,
                        Environment.NewLine, ErrorMessage);
                case 212:
                    return string.Format(Strings.Order_Submit_Item_Out_Of_Hours_Error_Text,
                        Environment.NewLine, ErrorMessage);
                case 213:
                    return string.Format(Strings.Order_Submit_Restaurant_Transmission_Error_Text,
                        Environment.NewLine, ErrorMessage);
                case 215:
                    return Strings.Order_Submit_Low_Balance_Text;
                case 216:
                    return string.Format(Strings.Order_Submit_Redeem_Reward_Error_Text,
                        Environment.NewLine, ErrorMessage);
                case 217:
                    return Strings.Order_Submit_Restaurant_Unreachable_Text;
                case 218:
                    return Strings.Order_Submit_Closed_Store_Text;
                default:
                    return Strings.Order_Submit_Failed_Text;
            }
        }

        public string GetFullErrorText()
        {
            // Combines the raw fields with the friendly text. For example, Code 5, message "x" and
            // num 215 give "5 x, num 215 ", a newline, then " " and the low-balance resource text.
            return $"{Code} {ErrorMessage}, num {ErrorNumber} {Environment.NewLine} {GetUserFriendlyErrorMessage()}";
        }
    }

    public static class PaymentErrorExtensions
    {
        /// <summary>
        /// True only when ErrorNumber is 200, the same number for which GetUserFriendlyErrorMessage
        /// returns the raw server message.
        /// </summary>
        public static bool IsAmountSumError(this PaymentError error)
        {
            return error.ErrorNumber == 200;
        }

        /// <summary>
        /// True only when ErrorNumber is 215, the number that maps to the low-balance resource
        /// text.
        /// </summary>
        public static bool IsLowBalance(this PaymentError error)
        {
            return error.ErrorNumber == 215;
        }
    }
}
