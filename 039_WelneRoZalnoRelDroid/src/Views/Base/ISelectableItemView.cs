namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    /// <summary>
    /// Defines an interface that provides capabilities for used as recycler view item.
    /// </summary>
    public interface ISelectableItemView
    {
        /// <summary>
        /// Called to apply or clear the selected look of a list item.
        /// </summary>
        void SetIsSelected(bool isSelected);
    }
}
