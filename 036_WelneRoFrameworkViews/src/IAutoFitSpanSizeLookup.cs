namespace WelneRo.Framework.Views
{
    /// <summary>
    /// A span size lookup that the auto-fit grid layout manager tells its current span count.
    /// </summary>
    public interface IAutoFitSpanSizeLookup
    {
        void SetSpanCount(int spanCount);
    }
}
