using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.Models
{
    /// <summary>
    /// Информация о контакте плательщика
    /// </summary>
    [Serializable]
    public class BillingContactFieldData
    {
        /// <summary>
        /// Адрес плательщика
        /// </summary>
        [JsonProperty(PropertyName = "addressLines")]
        public string[] AddressLines { get; set; }

        /// <summary>
        /// Регион плательщика
        /// </summary>
        [JsonProperty(PropertyName = "administrativeArea")]
        public string AdministrativeArea { get; set; }

        /// <summary>
        /// Страна плательщика 
        /// </summary>
        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        /// <summary>
        /// Код страны плательщика
        /// </summary>
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Фамилия плательщика
        /// </summary>
        [JsonProperty(PropertyName = "familyName")]
        public string FamilyName { get; set; }
        
        /// <summary>
        /// Имя плательщика
        /// </summary>
        [JsonProperty(PropertyName = "givenName")]
        public string GivenName { get; set; }

        /// <summary>
        /// Город плательщика
        /// </summary>
        [JsonProperty(PropertyName = "locality")]
        public string Locality { get; set; }

        /// <summary>
        /// Фонетическая фамилия плательщика 
        /// </summary>
        [JsonProperty(PropertyName = "phoneticFamilyName")]
        public string PhoneticFamilyName { get; set; }

        /// <summary>
        /// Фонетическое имя плательщика 
        /// </summary>
        [JsonProperty(PropertyName = "phoneticGivenName")]
        public string PhoneticGivenName { get; set; }

        /// <summary>
        /// Почтовый индекс плательщика
        /// </summary>
        [JsonProperty(PropertyName = "postalCode")]
        public string PostalCode { get; set; }

        /// <summary>
        /// Под-регион плательщика
        /// </summary>
        [JsonProperty(PropertyName = "subAdministrativeArea")]
        public string SubAdministrativeArea { get; set; }
    }
}
