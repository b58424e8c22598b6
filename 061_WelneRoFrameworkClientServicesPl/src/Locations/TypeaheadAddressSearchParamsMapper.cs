using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// Typeahead address search params mapper.
    /// </summary>
    public static class TypeaheadAddressSearchParamsMapper
    {
        /// <summary>
        /// Mapper from <see cref="TypeaheadAddressSearchParams"/> to <see cref="ITypeaheadAddressSearchParams"/>.
        /// </summary>
        /// <param name="searchParams">The <see cref="TypeaheadAddressSearchParams"/>.</param>
        /// <returns>The <see cref="ITypeaheadAddressSearchParams"/>.</returns>
        public static TTypeaheadAddressSearchParams ToPlatform<TTypeaheadAddressSearchParams>(this TypeaheadAddressSearchParams searchParams)
            where TTypeaheadAddressSearchParams : ITypeaheadAddressSearchParams, new()
        {
            // Only the input text and the session token are copied. The token is passed through
            // unchanged and is not generated here.
            return new TTypeaheadAddressSearchParams
            {
                Input = searchParams.Input,
                SessionToken = searchParams.SessionToken
            };
        }
    }
}
