/*
 * Holds the typed input text and a session token for an address typeahead lookup, both stored
 * unchanged.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
    public class TypeaheadAddressSearchParams
    {
        public TypeaheadAddressSearchParams(string input, string sessionToken)
        {
            Input = input;
            SessionToken = sessionToken;
        }

        public string Input { get; }

        public string SessionToken { get; }
    }
}
