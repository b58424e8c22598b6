/*
 * Delivery address parts as strings, including building, apartment and floor, plus special
 * instructions and a default-address flag.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IDeliveryAddress
    {
        string Building { get; set; }
        string StreetAddress { get; set; }
        string City { get; set; }
        string ZipCode { get; set; }
        string Apartment { get; set; }
        string Floor { get; set; }
        string SpecialInstructions { get; set; }
        bool IsDefault { get; set; }
    }
}
