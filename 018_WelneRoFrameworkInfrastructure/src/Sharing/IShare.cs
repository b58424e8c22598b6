using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Sharing
{
    /// <summary>
    /// Provides ability to share.
    /// </summary>
    public interface IShare
    {
        /// <summary>
        /// Sharing text.
        /// </summary>
        /// <param name="text">Text to be sharing.</param>
        /// <returns>Task.</returns>
        Task RequestAsync(string text);

        /// <summary>
        /// Sharing text with title.
        /// </summary>
        /// <param name="text">Text to be sharing.</param>
        /// <param name="title">Title to be sharing</param>
        /// <returns>Task.</returns>
        Task RequestAsync(string text, string title);
    }
}
