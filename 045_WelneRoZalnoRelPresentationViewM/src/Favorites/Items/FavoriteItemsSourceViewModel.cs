/*
 * Holds one selectable option for a favorites list switcher, made of an item type and a title.
 * Only IsSelected can change after construction, and it raises a notification when its value
 * flips.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items
{
    public class FavoriteItemsSourceViewModel : ViewModel
    {
        private bool _isSelected;

        public FavoriteItemsSourceViewModel(FavoriteItemsSource itemType, string title, bool isSelected = false)
        {
            ItemType = itemType;
            Title = title;
            // The backing field starts false, so passing isSelected false raises no notification
            // here.
            IsSelected = isSelected;
        }

        public FavoriteItemsSource ItemType { get; }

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
    }
}
