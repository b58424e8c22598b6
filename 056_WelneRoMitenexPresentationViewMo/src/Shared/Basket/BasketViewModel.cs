/*
 * Keeps a local basket item count and exposes commands to open the basket and to add an item.
 * Adding only increments the in-memory count, and the setter then notifies both the add command
 * and the count.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.Basket
{
    /// <summary>
    /// Represents a view model of the basket.
    /// </summary>
    public class BasketViewModel : ViewModel
    {
        #region Fields

        private int _itemCount;

        #endregion

        #region Constructors

        public BasketViewModel(
            Command navigateToBasketCommand)
        {
            NavigateToBasketCommand = navigateToBasketCommand;
        }

        #endregion

        #region Properties

        /// <summary>
        /// A count of items in the basket.
        /// </summary>
        public int ItemCount
        {
            get => _itemCount;
            private set
            {
                // Equal values return early, so repeated sets raise nothing; a change such as 0 to
                // 1 raises the add command notification first and then the count's own.
                if (_itemCount == value)
                {
                    return;
                }

                _itemCount = value;
                RaisePropertyChanged(nameof(AddToBasketCommand));
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Commands

        public Command NavigateToBasketCommand { get; }

        public Command AddToBasketCommand => CommandProvider.Get(AddToBasket);

        private void AddToBasket()
        {
            ItemCount++;
        }

        #endregion
    }
}
