namespace WelneRo.Framework.Core.Services.ApplicationContext
{
    /// <summary>
    /// Provides access to application context
    /// </summary>
    public interface IApplicationContextService
    {
        /// <summary>
        /// Records whether the remote config assignment has already been tracked.
        /// </summary>
        bool IsAssignRemoteConfigTracked { get; set; }

        /// <summary>
        /// Sets the is first login.
        /// </summary>
        void SetIsFirstLogin();

        /// <summary>
        /// Gets is first login.
        /// </summary>
        /// <returns></returns>
        bool GetIsFirstLogin();

        /// <summary>
        /// Records whether the user has gone through the onboarding screens.
        /// </summary>
        void SetIsOnboardingPassed(bool isOnboardingPassed);

        bool GetIsOnboardingPassed(bool defaultValue = false);

        /// <summary>
        /// Indicates of new features were shown at the current run
        /// </summary>
        /// <returns>The existance of shown new features.</returns>
        bool IsNewFeaturesShownForCurrentRun();

        /// <summary>
        /// Sets the new features as shown.
        /// </summary>
        /// <param name="shown"></param>
        void SetNewFeaturesAsShownForCurrentRun(bool shown);

        /// <summary>
        /// Gets the unique identifier for the fresh installation instance or generates one
        /// </summary>
        /// <returns></returns>
        string GetOrGenerateInstallationIdentifier();

        /// <summary>
        /// Sets the value for the population.
        /// </summary>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        void SetValue<TValue>(string key, TValue value);

        /// <summary>
        /// Gets the value for the population.
        /// </summary>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The default value.</param>
        TValue GetValue<TValue>(string key, TValue defaultValue = default);
    }
}
