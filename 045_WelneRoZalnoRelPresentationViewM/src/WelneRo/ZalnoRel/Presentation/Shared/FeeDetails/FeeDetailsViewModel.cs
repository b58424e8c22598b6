/*
 * Screen model that lists fee rows. Initialize reads the fee items from the parameters and appends
 * one FeeDetailsItemViewModel per item to Items. Continue and Cancel both just navigate back.
 * Title starts as the localized fee details title and raises a change notification only when the
 * text changes under ordinal comparison.
 */
using System;
using System.Collections.Generic;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.Framework.Views;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;

namespace WelneRo.ZalnoRel.Presentation.Shared.FeeDetails
{
    public sealed class FeeDetailsViewModel : FrameworkViewModelBase<FeeDetailsParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;

        public ObservableCollection<FeeDetailsItemViewModel> Items { get; } = new ObservableCollection<FeeDetailsItemViewModel>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        private string _title = Strings.Order_Fees_Details_Title;

        public FeeDetailsViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }
             
        public string Title 
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged();
            }
        }
        public Command ContinueCommand => CommandProvider.Get(Continue);

        public Command CancelCommand => CommandProvider.Get(Cancel);

        public override void Initialize(FeeDetailsParameters parameters, bool recreated)
        {
            // The base initialization runs before the rows are added.
            base.Initialize(parameters, recreated);

            var items = FeeDetailsItemViewModel.CreateRange(parameters.ServiceFeeItems);
            // Items starts empty from its initializer and is appended to here, not replaced.
            Items.AddRange(items);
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
