/*
 * Mutable address record with an id, street and building parts, phone number, instructions and a
 * default flag.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class DeliveryAddress
   {
      /// <summary>
      /// Every parameter is optional, so new DeliveryAddress() yields Id 0, null text fields and
      /// IsDefault false; named arguments can fill any subset, and every property can still be
      /// reassigned later.
      /// </summary>
      public DeliveryAddress(
         long id = 0,
         string building = null,
         string streetAddress = null,
         string city = null,
         string zipCode = null,
         string apartment = null,
         string floor = null,
         string phoneNumber = null,
         string specialInstructions = null,
         bool isDefault = false)
      {
         Id = id;
         Building = building;
         StreetAddress = streetAddress;
         City = city;
         ZipCode = zipCode;
         Apartment = apartment;
         Floor = floor;
         PhoneNumber = phoneNumber;
         SpecialInstructions = specialInstructions;
         IsDefault = isDefault;
      }

      public long Id { get; set; }

      public string Building { get; set; }

      public string StreetAddress { get; set; }

      public string City { get; set; }

      public string ZipCode { get; set; }

      public string Apartment { get; set; }

      public string Floor { get; set; }

      public string PhoneNumber { get; set; }

      public string SpecialInstructions { get; set; }

      public bool IsDefault { get; set; }
   }
}
