/*
 * Backs the fee details screen. Initialize reads fee items from FeeDetailsParameters and fills
 * Items with one row view model per fee. The continue and cancel commands both navigate back
 * through the ordering navigation service without passing a result.
 */
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Ordering.Legacy.Navigation;
using WelneRo.Framework.Ordering.Legacy.Resources;
using WelneRo.Framework.Views;
using System.Collections.Generic;

namespace WelneRo.Framework.Ordering.Legacy.FeeDetails.Views
{
    public sealed class FeeDetailsViewModel :
        FrameworkViewModelBase<FeeDetailsParameters>,
        IViewModelWithLoadingStatus
    {
        private readonly IOrderingNavigationService _navigationService;

        public FeeDetailsViewModel(IOrderingNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public Command ContinueCommand => CommandProvider.Get(Continue);

        public Command CancelCommand => CommandProvider.Get(Cancel);

        /// <summary>
        /// Title, Description and ContinueText are read from Strings once, when the view model is
        /// built, so a later change to Strings.Culture does not update them.
        /// </summary>
        public string Title { get; } = Strings.FeeDetails_Title;

        public string Description { get; } = Strings.FeeDetails_Description;

        public string ContinueText { get; } = Strings.FeeDetails_Continue;

        public ObservableCollection<FeeDetailsItemViewModel> Items { get; } =
            new ObservableCollection<FeeDetailsItemViewModel>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public override void Initialize(FeeDetailsParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            // ServiceFeeItems is deserialized from the bundle at this point, and the rows keep the
            // order of the stored list.
            var itemViewModels = FeeDetailsItemViewModel.CreateRange(parameters.ServiceFeeItems);
            Items.AddRange(itemViewModels);
        }

        private void Continue()
        {
            _navigationService.NavigateBack(this);
        }

        private void Cancel()
        {
            _navigationService.NavigateBack(this);
        }
    }
}
