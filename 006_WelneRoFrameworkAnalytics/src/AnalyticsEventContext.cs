/*
 * Per-event flags that AppAnalytics clears before each backend conversion.
 */
namespace WelneRo.Framework.Analytics
{
    public sealed class AnalyticsEventContext
    {
        public bool IncludeBrandName { get; set; }

        internal void Reset()
        {
            IncludeBrandName = false;
        }
    }
}
