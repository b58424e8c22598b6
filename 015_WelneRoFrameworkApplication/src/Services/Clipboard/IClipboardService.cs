/*
 * Asynchronously places the given text on the clipboard.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Application.Services.Clipboard
{
    public interface IClipboardService
    {
        Task SetTextAsync(string text);
    }
}
