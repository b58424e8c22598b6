/*
 * Contract with a single synchronous, parameterless Start method and no result.
 */
namespace WelneRo.Framework.User.Session
{
    public interface ISessionServiceStartup
    {
        void Start();
    }
}
