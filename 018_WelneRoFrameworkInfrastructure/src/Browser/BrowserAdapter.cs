/*
 * Sends browser open requests to Xamarin.Essentials, so callers depend on IBrowser rather than the
 * static platform API.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Browser
{
    /// <summary>
    /// Browser adapter.
    /// </summary>
    public class BrowserAdapter : IBrowser
    {
        /// <inheritdoc />
        public async Task OpenAsync(Uri uri)
        {
            await Xamarin.Essentials.Browser.OpenAsync(uri);
        }
    }
}
