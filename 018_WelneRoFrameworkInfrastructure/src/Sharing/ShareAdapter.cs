/*
 * Opens the platform share sheet for plain text through Xamarin.Essentials Share, with an overload
 * that also sets a title; both return the library's task unchanged.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Sharing
{
    /// <summary>
    /// Share adapter.
    /// </summary>
    public class ShareAdapter : IShare
    {
        /// <inheritdoc />
        public Task RequestAsync(string text)
        {
            return Xamarin.Essentials.Share.RequestAsync(text);
        }

        /// <inheritdoc />
        public Task RequestAsync(string text, string title)
        {
            return Xamarin.Essentials.Share.RequestAsync(text, title);
        }
    }
}
