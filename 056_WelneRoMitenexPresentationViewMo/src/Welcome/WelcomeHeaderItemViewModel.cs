/*
 * Holds the welcome header state a view binds to: hero image, title and start-order button text.
 * The guest flag given to Create is kept and decides which hero image pair SetHeroImageUrl uses.
 * Title and button text are set through internal setters, and each property raises a change
 * notification only when its value changes.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    public class WelcomeHeaderItemViewModel : ViewModel
    {
        /// <summary>
        /// Read only by SetHeroImageUrl; SetTitle takes its own isGuest argument and does not look
        /// at this field.
        /// </summary>
        private readonly bool _isGuest;

        private CachedImageViewModel _heroImageViewModel;
        private string _welcomeTitle;
        private string _startOrderButtonText;

        private WelcomeHeaderItemViewModel(bool isGuest)
        {
            _isGuest = isGuest;
            // The title is set at construction so it is never null before a user name is known; a
            // non-guest header starts with the authorized title formatted with an empty name.
            SetTitle(isGuest, string.Empty);
        }

        public CachedImageViewModel HeroImageViewModel
        {
            get => _heroImageViewModel;
            private set
            {
                // Equals(object, object) is used, so a new image view model replaces the old one
                // unless the two compare equal.
                if (Equals(_heroImageViewModel, value))
                    return;

                _heroImageViewModel = value;
                RaisePropertyChanged(nameof(HeroImageViewModel));
            }
        }

        public string WelcomeTitle
        {
            get => _welcomeTitle;
            private set
            {
                if (string.Equals(_welcomeTitle, value))
                    return;

                _welcomeTitle = value;
                RaisePropertyChanged(nameof(WelcomeTitle));
            }
        }

        public string StartOrderButtonText
        {
            get => _startOrderButtonText;
            private set
            {
                if (string.Equals(_startOrderButtonText, value))
                    return;

                _startOrderButtonText = value;
                RaisePropertyChanged(nameof(StartOrderButtonText));
            }
        }

        public static WelcomeHeaderItemViewModel Create(bool isGuest) => new WelcomeHeaderItemViewModel(isGuest);

        internal void SetHeroImageUrl(IDynamicImagesService dynamicImagesService)
        {
            // Guests get the welcome hero image and other users the home hero image, each paired
            // with its matching default URL from the same service. The service must be non-null
            // because it is dereferenced directly.
            HeroImageViewModel = _isGuest ? new CachedImageViewModel(dynamicImagesService.GetWelcomeHeroImageUrl(),
                                                                     dynamicImagesService.GetDefaultWelcomeHeroImageUrl())
                                          : new CachedImageViewModel(dynamicImagesService.GetHomeHeroImageUrl(),
                                                                     dynamicImagesService.GetDefaultHomeHeroImageUrl());
        }

        /// <summary>
        /// Passing the current text again raises no notification, thanks to the equality check in
        /// the setter.
        /// </summary>
        internal void SetStartOrderButtonText(string startOrderButtonText) => StartOrderButtonText = startOrderButtonText;

        internal void SetTitle(bool isGuest, string userName = default)
        {
            // The user name is lowercased before formatting, so a name given in capitals is shown
            // in lower case. A null name becomes an empty string, and for guests the name is
            // ignored.
            WelcomeTitle = isGuest ? Strings.Welcome_Title_Guest : string.Format(Strings.Welcome_Title_Authorized, userName?.ToLower() ?? string.Empty);
        }
    }
}
