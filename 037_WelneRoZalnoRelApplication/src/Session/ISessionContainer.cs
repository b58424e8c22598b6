using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Session
{
    /// <summary>
    /// Session container
    /// </summary>
    public interface ISessionContainer
    {
        /// <summary>
        /// Sets session info
        /// </summary>
        /// <param name="sessionInfo">Session info</param>
        /// <param name="persist">Save session info to the persist storage</param>
        Task SetSessionInfoAsync(ISessionInfo sessionInfo, bool persist = true);

        /// <summary>
        /// Gets session info
        /// </summary>
        /// <returns>Session info</returns>
        Task<ISessionInfo> GetSessionInfoAsync();

        /// <summary>
        /// Retrieves old session info from the persist storage.
        /// </summary>
        Task InitializeAsync();

        /// <summary>
        /// Checks if session is created or not
        /// </summary>
        /// <returns><see cref="bool"/></returns>
        Task<bool> IsSessionCreatedAsync();

        /// <summary>
        /// Deletes session info from the memory and persist storage.
        /// </summary>
        Task DeleteSessionInfoAsync();
    }
}
