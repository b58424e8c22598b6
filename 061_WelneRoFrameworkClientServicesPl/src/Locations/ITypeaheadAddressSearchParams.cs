/*
 * Typed address input plus a session token for type-ahead lookups.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ITypeaheadAddressSearchParams
    {
        string Input { get; set; }
        string SessionToken { get; set; }

    }
}
