/*
 * One selectable tab of the recents and favorites screen. Type and title are fixed at creation
 * through Create, because the constructor is private. Only IsSelected can change, and it raises a
 * notification only when the value actually flips.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public class RecentsAndFavoritesModeItemViewModel : ViewModel
    {
        private bool _isSelected;

        private RecentsAndFavoritesModeItemViewModel(RecentsAndFavoritesModeItemType itemType, string title, bool isSelected)
        {
            ItemType = itemType;
            Title = title;
            // Assigned through the setter, so the starting value also goes through the equality
            // check; true raises a notification because the field starts at false.
            IsSelected = isSelected;
        }

        public RecentsAndFavoritesModeItemType ItemType { get; }

        public string Title { get; }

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

        public static RecentsAndFavoritesModeItemViewModel Create(RecentsAndFavoritesModeItemType itemType, string title, bool isSelected)
        {
            return new RecentsAndFavoritesModeItemViewModel(itemType, title, isSelected);
        }
    }
}
