namespace WelneRo.ZalnoRel.Infrastructure.Connectivity
{
    /// <summary>
    /// A request that could not reach the platform; shown to the user as the framework's
    /// no-connection message.
    /// </summary>
    public class ConnectivityException : WelneRo.Framework.Connectivity.ConnectivityException
    {
    }
}
