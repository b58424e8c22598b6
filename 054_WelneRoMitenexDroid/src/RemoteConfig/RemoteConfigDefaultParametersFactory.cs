using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Mitenex.Droid.RemoteConfig
{
    /// <summary>
    /// Supplies the brand's built-in remote config values, used as defaults before or without
    /// fetched remote values. The brand sets no defaults of its own.
    /// </summary>
    public sealed class RemoteConfigDefaultParametersFactory : IRemoteConfigDefaultParametersFactory
    {
        public RemoteConfigParameters Create()
        {
            return new RemoteConfigParametersBuilder().Build();
        }
    }
}
