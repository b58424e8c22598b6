namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// Remote config's default parameters factory.
    /// </summary>
    /// <seealso cref="RemoteConfigParameters"/>
    public interface IRemoteConfigDefaultParametersFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="RemoteConfigParameters"/>.
        /// </summary>
        RemoteConfigParameters Create();
    }
}
