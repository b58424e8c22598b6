/*
 * Shows an information dialog whose title and description arrive as bundle-backed parameters.
 * Initialize copies both parameters into observable properties that the view binds to.
 * CloseCommand navigates back with animation. Until Initialize runs, Title and Description stay
 * null.
 */
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.Navigation;
using System.Text;
using FlexiMvvm.Commands;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dialog.InformationDetails
{
    public class InformationDetailsParameters: Parameters
    {
        public InformationDetailsParameters(string title, string description)
        {
            Title = title;
            Description = description;
        }

        public string Title
        {
            // A null default means a missing title reads back as null rather than an empty string.
            // Description below follows the same rule.
            get => Bundle.GetString(defaultValue: null);
            set => Bundle.SetString(value);
        }

        public string Description
        {
            get => Bundle.GetString(defaultValue: null);
            set => Bundle.SetString(value);
        }
    }

    public class InformationDetailsViewModel: FrameworkViewModelBase<InformationDetailsParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public InformationDetailsViewModel(
            INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public override void Initialize(InformationDetailsParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            // These are copied once, at initialization, so later changes to the parameters object
            // are not reflected in the bound properties.
            Title = parameters.Title;
            Description = parameters.Description;
        }

        [ObservableProperty]
        public string Title { get; private set; }

        [ObservableProperty]
        public string Description { get; private set; }

        /// <summary>
        /// CommandProvider.Get is called with Close on every read of this property.
        /// </summary>
        public Command CloseCommand => CommandProvider.Get(Close);
            private void Close() =>
        _navigationService.NavigateBack(this, animated: true);
    }
}
