/*
 * Passes text straight to the injected platform clipboard and returns its task so callers can
 * await the copy; the text is neither checked nor changed.
 */
namespace WelneRo.Framework.Application.Services.Clipboard
{
    using System.Threading.Tasks;
    using WelneRo.Framework.Infrastructure.Clipboard;

    public class ClipboardService : IClipboardService
    {
        private readonly IClipboard _clipboard;

        public ClipboardService(IClipboard clipboard)
        {
            _clipboard = clipboard;
        }

        public Task SetTextAsync(string text)
        {
            return _clipboard.SetTextAsync(text);
        }
    }
}
