using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.Models
{
    /// <summary>
    /// Информация о контакте получателя
    /// </summary>
    [Serializable]
    public class ShippingContactFieldData
    {
        /// <summary>
        /// Адрес получателя
        /// </summary>
        [JsonProperty(PropertyName = "addressLines")]
        public string[] AddressLines { get; set; }
        
        /// <summary>
        /// Регион получателя
        /// </summary>
        [JsonProperty(PropertyName = "administrativeArea")]
        public string AdministrativeArea { get; set; }
        
        /// <summary>
        /// Страна получателя 
        /// </summary>
        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        /// <summary>
        /// Email получателя 
        /// </summary>
        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Код страны получателя
        /// </summary>
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Фамилия получателя
        /// </summary>
        [JsonProperty(PropertyName = "familyName")]
        public string FamilyName { get; set; }
        
        /// <summary>
        /// Имя получателя
        /// </summary>
        [JsonProperty(PropertyName = "givenName")]
        public string GivenName { get; set; }
        
        /// <summary>
        /// Город получателя  
        /// </summary>
        [JsonProperty(PropertyName = "locality")]
        public string Locality { get; set; }
        
        /// <summary>
        /// Фонетическая фамилия получателя 
        /// </summary>
        [JsonProperty(PropertyName = "phoneticFamilyName")]
        public string PhoneticFamilyName { get; set; }
        
        /// <summary>
        /// Фонетическое имя получателя 
        /// </summary>
        [JsonProperty(PropertyName = "phoneticGivenName")]
        public string PhoneticGivenName { get; set; }
        
        /// <summary>
        /// Почтовый индекс получателя
        /// </summary>
        [JsonProperty(PropertyName = "postalCode")]
        public string PostalCode { get; set; }
        
        /// <summary>
        /// Субрегион получателя 
        /// </summary>
        [JsonProperty(PropertyName = "subAdministrativeArea")]
        public string SubAdministrativeArea { get; set; }
    }
}
