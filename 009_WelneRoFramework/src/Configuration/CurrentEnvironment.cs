/*
 * Enumerates the deployment and test environments a build can be configured to target.
 */
namespace WelneRo.Framework.Configuration
{
    public enum CurrentEnvironment
    {
        Prod,

        Uat,

        Qa,

        PerfTest,

        SecTest,

        Dev,

        LocalhostAndroid,

        SharedAws,

        EggAws,

        UiTests,

        Staging,

        Debug
    }
}
