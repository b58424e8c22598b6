using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Clipboard
{
    /// <summary>
    /// Provides an access to clipboard.
    /// </summary>
    public interface IClipboard
    {
        /// <summary>
        /// Receives text from clipboard async.
        /// </summary>
        /// <returns>clipboard text.</returns>
        Task<string> GetTextAsync();

        /// <summary>
        /// Sets text into clipboard async.
        /// </summary>
        /// <param name="text">text.</param>
        /// <returns>Task.</returns>
        Task SetTextAsync(string text);
    }
}
