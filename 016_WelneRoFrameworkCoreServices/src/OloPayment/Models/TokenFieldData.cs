using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.Models
{
    /// <summary>
    /// Модель для информации о платежном токене
    /// </summary>
    [Serializable]
    public class TokenFieldData
    {
        /// <summary>
        /// Данные платежа
        /// </summary>
        [JsonProperty(PropertyName = "paymentData")]
        public object PaymentData { get; set; }
        
        /// <summary>
        /// Способ оплаты 
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethod")]
        public object PaymentMethod { get; set; }
        
        /// <summary>
        /// Идентификатор транзакции
        /// </summary>
        [JsonProperty(PropertyName = "transactionIdentifier")]
        public string TransactionIdentifier { get; set; }
    }
}
