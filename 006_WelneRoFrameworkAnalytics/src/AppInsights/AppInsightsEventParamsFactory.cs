/*
 * Creates a new AppInsightsEventParams on every call, so events never share parameter objects.
 */
namespace WelneRo.Framework.Analytics.AppInsights
{
    public class AppInsightsEventParamsFactory : IAppInsightsEventParamsFactory
    {
        public IAppInsightsEventParams Create()
        {
            return new AppInsightsEventParams();
        }
    }
}
