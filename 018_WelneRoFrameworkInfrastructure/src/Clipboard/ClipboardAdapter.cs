/*
 * Passes clipboard reads and writes straight to Xamarin.Essentials Clipboard and returns its tasks
 * unchanged, so callers await the platform operation through IClipboard.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Clipboard
{
    /// <summary>
    /// Clipboard adapter.
    /// </summary>
    public class ClipboardAdapter : IClipboard
    {
        /// <inheritdoc />
        public Task<string> GetTextAsync()
        {
            return Xamarin.Essentials.Clipboard.GetTextAsync();
        }

        /// <inheritdoc />
        public Task SetTextAsync(string text)
        {
            return Xamarin.Essentials.Clipboard.SetTextAsync(text);
        }
    }
}
