using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Session;

namespace WelneRo.ZalnoRel.Application.Services.UserContext
{
    /// <summary>
    /// Provide functional for user context
    /// </summary>
    public interface IUserContextService
    {
        /// <summary>
        /// Check not completed MigrationVerify
        /// </summary>
        bool IsNotCompleteMigrationVerify(out bool isOnboardingFlow);

        /// <summary>
        /// Sets the pending migration verify flag.
        /// </summary>
        /// <param name="pending">Pending flag</param>
        /// <param name="isOnboardingFlow">Indicates whether pending migration verify flag in onboarding flow</param>
        void SetPendingMigrationVerifyFlag(bool pending, bool isOnboardingFlow = false);

        /// <summary>
        /// Sets the pending onboarding flag.
        /// </summary>
        /// <param name="pending">Pending flag</param>
        void SetPendingOnboardingVerifyFlag(bool pending);

        /// <summary>
        /// Determines if onboarding is complete or not
        /// </summary>
        /// <returns>Returns if onboarding is finished</returns>
        bool IsNotCompletedOnboardingVerify();

        /// <summary>
        /// Default ISessionContainer instance
        /// </summary>
        Task<ISessionContainer> GetSessionContainerAsync();

        /// <summary>
        /// Default IOrderContainer instance
        /// </summary>
        Task<IOrderContainer> GetOrderContainerAsync();

        /// <summary>
        /// Creates default SessionContainer and OrderContainer
        /// </summary>
        Task ClearUserContextAsync();
    }
}
