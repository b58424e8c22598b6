/*
 * Runs the picker for one combo slot. Initialization keeps the parameters, builds the title from a
 * resource format and makes one row per option, marking the row whose id matches
 * SelectedModifierId. A tap marks only the tapped row and immediately navigates back with an Ok
 * result built from the stored parameters, so InitializeAsync must run before any selection.
 */
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.Navigation;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier
{
    /// <summary>
    /// Modifier (or product) picker of a combo slot: lists the options with the current one
    /// marked; a tap returns the tapped option to the opening screen.
    /// </summary>
    public class SelectModifierViewModel : LifecycleViewModelBase<SelectModifierParameters>, ILifecycleViewModelWithResult<SelectModifierResult>
    {
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Kept from InitializeAsync because the result needs ModifierType and
        /// ComboBundleMenuItemId; it is null until then.
        /// </summary>
        private SelectModifierParameters _parameters;
        private string _title;

        public SelectModifierViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, System.StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public ObservableCollection<ModifierItemViewModel> Modifiers { get; } = new ObservableCollection<ModifierItemViewModel>();

        public Command<ModifierItemViewModel> SelectModifierCommand => CommandProvider.Get<ModifierItemViewModel>(SelectModifier, null, nameof(SelectModifierCommand));

        public override async Task InitializeAsync(SelectModifierParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            _parameters = parameters;
            // The title passed in is placed into a resource format rather than shown as given.
            Title = string.Format(Strings.SelectModifier_Title_Format, parameters.Title);
            // With unique ids at most one row is marked; a null SelectedModifierId marks none
            // unless some modifier's id is also null.
            var modifiers = parameters.Modifiers.Select(modifier => new ModifierItemViewModel(modifier) { IsSelected = modifier.Id == parameters.SelectedModifierId }).ToList();
            // Rows are appended to whatever the collection already holds; nothing clears it first.
            Modifiers.AddRange(modifiers);
        }

        public void SetResult(ResultCode resultCode, SelectModifierResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        private void SelectModifier(ModifierItemViewModel item)
        {
            foreach (var modifier in Modifiers)
            {
                // A reference comparison leaves only the tapped row selected.
                modifier.IsSelected = modifier == item;
            }

            // The type and slot id are echoed back from the parameters, and the tapped row's Id
            // becomes the selected id.
            SetResult(ResultCode.Ok, new SelectModifierResult(_parameters.ModifierType, _parameters.ComboBundleMenuItemId, item.Id));
        }
    }
}
