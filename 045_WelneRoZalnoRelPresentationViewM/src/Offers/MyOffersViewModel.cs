/*
 * Holds the state a view binds to when showing a list of offers, either on its own or inside a
 * rewards screen. The constructor takes the offer items and a flag for the rewards context. From
 * these it works out whether offers exist, whether an expand toggle shows and whether a "view all"
 * link shows. Each settable property raises a change notification only when its value actually
 * changes. One command flips the expanded state, and the other asks the injected mediator to
 * navigate to rewards.
 */
using WelneRo.Framework.Views;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using FlexiMvvm.Commands;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Offers
{
    public class MyOffersViewModel : ViewModel
    {
        public MyOffersViewModel(
            IMainMediator mainMediator
            , bool isfromRewards = false
            , List<OffersItemViewModel> items = null)
        {
            ActivityIndicatorViewModel = new ActivityIndicatorViewModel();
            _mainMediator = mainMediator;
            Title = Strings.My_Offers_Header_Text;
            // A null argument becomes an empty list, so Items holds a real list after construction
            // and the counts below are taken from it.
            Items = items ?? new List<OffersItemViewModel>();
            IsOffersAvailable = Items?.Count > 0;
            // Expand and view-all need opposite values of isfromRewards, so at most one is true.
            // Example: from rewards with one item gives offers available but neither button;
            // outside rewards with three items shows only view-all; an empty list leaves all three
            // flags false.
            IsExpandVisible = isfromRewards && Items?.Count > 1;
            IsViewAllVisible = !isfromRewards && (Items?.Any() == true);
        }

        private readonly IMainMediator _mainMediator;

        public List<OffersItemViewModel> Items
        {
            get => _items;
            set
            {
                // Equals on lists compares references, so assigning a different list with the same
                // contents still replaces it and notifies.
                if (Equals(Items, value))
                {
                    return;
                }

                _items = value;
                RaisePropertyChanged(nameof(Items));
            }
        }

        private List<OffersItemViewModel> TotalItems
        {
            get => _totalItems;
            set
            {
                if (Equals(TotalItems, value))
                {
                    return;
                }

                _totalItems = value;
                RaisePropertyChanged(nameof(TotalItems));
            }
        }

        public RewardInfo RewardInfo { get; }

        private List<OffersItemViewModel> _items;
        private List<OffersItemViewModel> _totalItems;
        private string _title;
        private bool _isExpanded;
        private bool _isExpandVisible;
        private bool _isViewAllVisible;
        private RewardCollectionViewStyle _collectionViewStyle;
        private bool _isOffersAvailable;

        public string Title
        {
            get => _title;
            set
            {
                // string.Equals compares text by value, so re-assigning identical text raises no
                // notification.
                if (string.Equals(_title, value))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded == value)
                {
                    return;
                }

                _isExpanded = value;
                // Bindings are told about the expand command property first, then about IsExpanded
                // itself.
                RaisePropertyChanged(nameof(ExpandButtonPressedCommand));
                RaisePropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsExpandVisible
        {
            get => _isExpandVisible;
            set
            {
                if (_isExpandVisible == value)
                {
                    return;
                }

                _isExpandVisible = value;
                RaisePropertyChanged(nameof(IsExpandVisible));
            }
        }

        public bool IsViewAllVisible
        {
            get => _isViewAllVisible;
            set
            {
                if (_isViewAllVisible == value)
                {
                    return;
                }

                _isViewAllVisible = value;
                RaisePropertyChanged(nameof(IsViewAllVisible));
            }
        }

        public RewardCollectionViewStyle CollectionViewStyle
        {
            get => _collectionViewStyle;
            set
            {
                if (_collectionViewStyle == value)
                {
                    return;
                }

                _collectionViewStyle = value;
                RaisePropertyChanged(nameof(CollectionViewStyle));
            }
        }

        public bool IsOffersAvailable
        {
            get => _isOffersAvailable;
            set
            {
                if (_isOffersAvailable == value)
                {
                    return;
                }

                _isOffersAvailable = value;
                RaisePropertyChanged(nameof(IsOffersAvailable));
            }
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; }

        /// <summary>
        /// Binding ExpandButtonPressedCommand toggles IsExpanded, and binding ViewAllCommand runs
        /// ViewAll.
        /// </summary>
        public Command ExpandButtonPressedCommand =>
            CommandProvider.Get(ExpandButtonPressed);
        public Command ViewAllCommand =>
            CommandProvider.Get(ViewAll);
        private void ViewAll()
        {
            // Navigation is left to the mediator passed in the constructor.
            _mainMediator.NavigateToRewards();
        }

        private void ExpandButtonPressed()
        {
            // Going through the setter means bindings are notified on each press, and two presses
            // restore the original state.
            IsExpanded = !IsExpanded;
        }
    }
}
