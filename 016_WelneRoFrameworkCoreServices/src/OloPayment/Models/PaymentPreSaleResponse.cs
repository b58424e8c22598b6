using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.Models
{
    /// <summary>
    /// Ответ об информации, которую необходимо предоставить перед продажей.
    /// </summary>
    [Serializable]
    public class PaymentPreSaleResponse
    {
        /// <summary>
        /// Информация о контакте плательщика
        /// </summary>
        [JsonProperty(PropertyName = "billingContact")]
        public BillingContactFieldData BillingContact { get; set; }
        
        /// <summary>
        /// Информация о контакте получателя
        /// </summary>
        [JsonProperty(PropertyName = "shippingContact")]
        public ShippingContactFieldData ShippingContact { get; set; }
        
        /// <summary>
        /// Информация о токене
        /// </summary>
        [JsonProperty(PropertyName = "token")]
        public TokenFieldData Token { get; set; }
    }
}
