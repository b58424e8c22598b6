/*
 * Holds an error payload that Newtonsoft.Json reads from the keys code, num and message, and turns
 * its error number into text for the user. GetUserFriendlyErrorMessage picks a localized resource
 * string for each listed number. For some numbers it passes the server message through as is, and
 * for others it embeds that message after a line break. GetFullErrorText joins the raw fields with
 * that user text. PaymentErrorResponseHandler reads Code, ErrorNumber and the friendly text to
 * choose which exception to raise.
 */
using System;
using static System.Environment;
using Newtonsoft.Json;
using WelneRo.Framework.Core.Services.OloPayment.Resources;

namespace WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers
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
            // Only ErrorNumber chooses the text, and Code plays no part here. Numbers 1 and 200
            // return ErrorMessage unchanged, so the result can be null or blank. Any unlisted
            // number, such as 2 or 214, falls through to the generic failure text.
            switch (ErrorNumber)
            {
                case 1:
                    return ErrorMessage;
                case 3:
                    return OloErrorStrings.Order_Submit_Wrong_User_Text;
                case 4:
                    return OloErrorStrings.Order_Submit_Too_Many_Requests_Text;
                case 8:
                    return OloErrorStrings.Order_Submit_Vendor_Configuration_Error_Text;
                case 9:
                    return OloErrorStrings.Order_Submit_Operation_Error_Text;
                case 100:
                    return OloErrorStrings.Order_Submit_User_Authtoken_Error_Text;
                case 200:
                    return ErrorMessage;
                case 201:
                    // Each formatted case passes Environment.NewLine as format argument 0 and the
                    // server message as argument 1, so the resource template decides where each
                    // appears.
                    return string.Format(OloErrorStrings.Order_Submit_Coupon_Error_Text, NewLine, ErrorMessage);
                case 203:
                    return OloErrorStrings.Order_Submit_Payment_Decline_Text;
                case 204:
                    return OloErrorStrings.Order_Submit_Payment_Address_Error_Text;
                case 205:
                    return OloErrorStrings.Order_Submit_Cvv_Error_Text;
                case 206:
                    return OloErrorStrings.Order_Submit_Wanted_Time_Error_Text;
                case 207:
                    return OloErrorStrings.Order_Submit_Obsolete_Application_Error_Text;
                case 208:
                    return string.Format(OloErrorStrings.Order_Submit_Apply_Reward_Error_Text, NewLine, ErrorMessage);
                case 209:
                    return OloErrorStrings.Order_Submit_Already_Submitted_Error_Text;
                case 210:
                    return OloErrorStrings.Order_Submit_Capacity_Throttled_Error_Text;
                case 211:
                    return string.Format(OloErrorStrings.Order_Submit_Item_Currently_Unavailable_Error_Text, NewLine, ErrorMessage);
                case 212:
                    return string.Format(OloErrorStrings.Order_Submit_Item_Out_Of_Hours_Error_Text, NewLine, ErrorMessage);
                case 213:
                    return string.Format(OloErrorStrings.Order_Submit_Restaurant_Transmission_Error_Text, NewLine, ErrorMessage);
                case 215:
                    return OloErrorStrings.Order_Submit_Low_Balance_Text;
                case 216:
                    return string.Format(OloErrorStrings.Order_Submit_Redeem_Reward_Error_Text, NewLine, ErrorMessage);
                case 217:
                    return OloErrorStrings.Order_Submit_Restaurant_Unreachable_Text;
                case 218:
                    return OloErrorStrings.Order_Submit_Closed_Store_Text;
                default:
                    return OloErrorStrings.Order_Submit_Failed_Text;
            }
        }

        public string GetFullErrorText()
        {
            // For example, Code 400, message "Bad card" and num 203 give "400 Bad card, num 203 ",
            // then a line break, then a space and the payment decline text.
            return $"{Code} {ErrorMessage}, num {ErrorNumber} {NewLine} {GetUserFriendlyErrorMessage()}";
        }
    }
}
