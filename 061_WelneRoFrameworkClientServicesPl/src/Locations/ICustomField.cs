/*
 * A named string data entry, used by ILocation.CustomFields.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ICustomField
    {
        string Name { get; set; }
        string Data { get; set; }
        
    }
}
