namespace WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls
{
    /// <summary>
    /// A span size lookup that the grid layout manager tells its span count and item count.
    /// </summary>
    public interface ICustomSpanSizeLookup
    {
        void SetSpanCount(int spanCount);

        void SetItemCount(int itemCount);
    }
}
