namespace WelneRo.Framework.Core.AppConfig
{
    public interface IAppConfig
    {
        /// <summary>
        /// Store links used when sending the user to the app's page.
        /// </summary>
        string IosAppStoreUrl { get; }

        string AndroidAppStoreUrl { get; }

        /// <summary>
        /// HTTPS form of the Android store link.
        /// </summary>
        string AndroidAppStoreHttpsUrl { get; }
    }
}
