using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// Represents a view model which holds information about item that is displayed in the segmented control.
    /// </summary>
    public class RewardsModeItemViewModel : ViewModel
    {
        /// <summary>
        /// Gets the item type.
        /// </summary>
        public RewardsModeItemType ItemType { get; }

        /// <summary>
        /// Gets the title of the item.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Nothing here keeps only one item selected; whoever owns the segmented control must clear
        /// the other items.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Gets a boolean indicating if this item is the one that is currently selected.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Initializes an instance of model that represents item of the rewards segmented control.
        /// </summary>
        /// <param name="source">Rewards item type.</param>
        /// <param name="title">Title of the item.</param>
        public RewardsModeItemViewModel(
            RewardsModeItemType source,
            string title)
        {
            // ItemType and Title are fixed at construction; only IsSelected changes and raises
            // notifications.
            ItemType = source;
            Title = title;
        }
    }
}
