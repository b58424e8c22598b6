/*
 * Holds the welcome footer texts that a view binds to. Both texts are chosen from string resources
 * by UpdateDescription, and each setter raises a change notification only when the value actually
 * changes.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    public class WelcomeFooterItemViewModel : ViewModel
    {
        private string _placeFirstOrderDescription;
        private string _placeFirstOrderButtonText;

        /// <summary>
        /// The private constructor leaves Create as the only way to build an instance.
        /// </summary>
        private WelcomeFooterItemViewModel() { }

        public string PlaceFirstOrderDescription
        {
            get => _placeFirstOrderDescription;
            private set
            {
                // Equal values return early so bound views are not refreshed for nothing;
                // string.Equals also treats two nulls as equal.
                if (string.Equals(_placeFirstOrderDescription, value))
                    return;

                _placeFirstOrderDescription = value;
                RaisePropertyChanged(nameof(PlaceFirstOrderDescription));
            }
        }

        public string PlaceFirstOrderButtonText
        {
            get => _placeFirstOrderButtonText;
            private set
            {
                if (string.Equals(_placeFirstOrderButtonText, value))
                    return;

                _placeFirstOrderButtonText = value;
                RaisePropertyChanged(nameof(PlaceFirstOrderButtonText));
            }
        }

        public static WelcomeFooterItemViewModel Create() => new WelcomeFooterItemViewModel();

        public void UpdateDescription(bool isGuest, bool isFirstOrder)
        {
            // Guest status wins over first-order status: a guest gets the join-rewards text even
            // when isFirstOrder is true. A signed-in user on a first order gets the first-order
            // text, and any other signed-in user gets the welcome-back text.
            PlaceFirstOrderDescription = isGuest ? Strings.Welcome_JoinRewardsProgramDescription :
                                                   isFirstOrder ? Strings.Home_PlaceFirstOrderDescription :
                                                   Strings.Home_WelcomeBackDescription;

            // The button text depends only on isGuest and ignores isFirstOrder.
            PlaceFirstOrderButtonText = isGuest ? Strings.Welcome_PlaceFirstOrderButton : Strings.Home_PlaceFirstOrderButton;
        }
    }
}
