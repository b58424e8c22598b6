using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Browser
{
    /// <summary>
    /// Interface is used for work with browser.
    /// </summary>
    public interface IBrowser
    {
        /// <summary>
        /// Open specific url in browser.
        /// </summary>
        /// <param name="uri">Uri to open.</param>
        /// <returns>Task.</returns>
        Task OpenAsync(Uri uri);
    }
}
