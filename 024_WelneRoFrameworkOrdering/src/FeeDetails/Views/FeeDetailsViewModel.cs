/*
 * Drives the fee details screen. It starts with localized default texts, and during Initialize it
 * takes an optional title and the fee items from FeeDetailsParameters and shows the items as row
 * view models. Continue and cancel both just navigate back and return no result.
 */
using System;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Ordering.Resources;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Ordering.FeeDetails.Views;

public sealed class FeeDetailsViewModel : FrameworkViewModelBase<FeeDetailsParameters>, IViewModelWithLoadingStatus
{
    private readonly IOrderingNavigationService _navigationService;

    public string Description { get; } = Strings.FeeDetails_Description;

    public string ContinueText { get; } = Strings.FeeDetails_Continue;

    private string _title = Strings.FeeDetails_Title;

    public string Title
    {
        get => _title;
        private set
        {
            // The ordinal comparison means that PropertyChanged is raised only when the text
            // actually changes.
            if (string.Equals(_title, value, StringComparison.Ordinal))
                return;

            _title = value;
            RaisePropertyChanged();
        }
    }

    public ObservableCollection<FeeDetailsItemViewModel> Items { get; } = new();

    public Command ContinueCommand => CommandProvider.Get(Continue);

    public Command CancelCommand => CommandProvider.Get(Cancel);

    public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new();

    public FeeDetailsViewModel(IOrderingNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    public override void Initialize(FeeDetailsParameters parameters, bool recreated)
    {
        base.Initialize(parameters, recreated);

        // A null title keeps the localized default set in the field initializer.
        if (parameters.Title != null)
            Title = parameters.Title;

        // ServiceFeeItems deserializes the bundled JSON and CreateRange formats each amount. The
        // resulting rows are appended to Items.
        var items = FeeDetailsItemViewModel.CreateRange(parameters.ServiceFeeItems);
        Items.AddRange(items);
    }

    private void Continue()
    {
        _navigationService.NavigateBack(this);
    }

    private void Cancel()
    {
        // Behaves exactly like Continue and returns nothing to the previous screen.
        _navigationService.NavigateBack(this);
    }
}
