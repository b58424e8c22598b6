/*
 * Drives a screen that lets the user swap one modifier of a product for another. InitializeAsync
 * reads the request and modifier ids from the parameters, then builds two titled groups from the
 * included modifiers. The first group holds the currently selected modifier, shown as a total
 * against the default. The second holds its alternatives, shown as differences against the
 * selection. Choosing an item returns the changed and chosen ids with Ok, and cancelling returns
 * an empty result with Canceled. Both go through SetResult, which navigates back.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Common.Resources;
    using FlexiMvvm.Commands;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Presentation.Views;
    using WelneRo.Framework.Views;
    using BrilaRex.Application.Services.Menu.Models;
    using BrilaRex.Presentation.Navigation;
    using BrilaRex.Presentation.Shared;

    /// <summary>
    /// Represents the ProductCustomizationSwapViewModel implementation.
    /// </summary>
    public class ProductCustomizationSwapViewModel :
        LifecycleViewModelBase<ModifierSwapParameters>,
        ILifecycleViewModelWithResult<ModifierSwapResult>,
        IViewModelWithLoadingStatus
    {
        #region Fields

        /// <summary>
        /// Used only by SetResult to leave the screen and hand back the result code and result.
        /// </summary>
        private readonly INavigationService _navigationService;

        /// <summary>
        /// Holds the id of the modifier being swapped; SelectModifierAction copies it into the
        /// result.
        /// </summary>
        private string? _modifierId;
        private IReadOnlyList<IGrouping<string, ModifierSwapItemViewModel>> _availableModifiers;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref=" ProductCustomizationSwapViewModel "/> class.
        /// </summary>
        /// <param name="navigationService">The navigation service.</param>
        public ProductCustomizationSwapViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new();

        private string? ModifierId
        {
            get => _modifierId;
            set
            {
                if (string.Equals(_modifierId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _modifierId = value;
                // Notification for SelectModifierCommand is raised together with ModifierId
                // whenever the id changes.
                RaisePropertyChanged(nameof(SelectModifierCommand));
                RaisePropertyChanged(nameof(ModifierId));
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Gets a command to handle the modifier selection action.
        /// </summary>
        public Command<ModifierSwapItemViewModel> SelectModifierCommand =>
            CommandProvider.Get<ModifierSwapItemViewModel>(
                SelectModifierAction);

        /// <summary>
        /// Gets a command to handle Cancel action.
        /// </summary>
        public Command CancelCommand =>
            CommandProvider.Get(CancelAction);

        /// <summary>
        /// Gets the available modifiers of the product.
        /// </summary>
        public IReadOnlyList<IGrouping<string, ModifierSwapItemViewModel>> AvailableModifiers
        {
            get => _availableModifiers;
            private set
            {
                // List<T> does not override Equals, so this is a reference check, and each newly
                // built list raises a notification.
                if (Equals(AvailableModifiers, value))
                {
                    return;
                }

                _availableModifiers = value;

                RaisePropertyChanged();
            }
        }

        #endregion

        /// <inheritdoc />
        public override async Task InitializeAsync(ModifierSwapParameters parameters, bool recreated)
        {
            // The base initialization runs before the early returns, so it happens even when the
            // parameters are incomplete.
            await base.InitializeAsync(parameters, recreated);

            // A missing request id or modifier id leaves AvailableModifiers null and ModifierId
            // unset.
            if (string.IsNullOrEmpty(parameters?.RequestId))
            {
                return;
            }

            if (string.IsNullOrEmpty(parameters?.ModifierId))
            {
                return;
            }

            ModifierId = parameters.ModifierId;
            var currentInfo = parameters.ProductInfo;
            InitializeModifiersList(currentInfo);
        }

        #region Private methods

        private void InitializeModifiersList(CurrentProductInfo currentInfo)
        {
            // A missing included-modifier list becomes an empty sequence, which leads to the early
            // return below.
            var modifiers = currentInfo.ProductModifiers.IncludedModifiers?.Modifiers ?? Enumerable.Empty<Modifier>();

            // The lookup ignores case, so an id differing only in case still matches.
            var selectedModifier = modifiers.FirstOrDefault(m =>
                string.Equals(m.Id, ModifierId, StringComparison.OrdinalIgnoreCase));

            // Only a modifier flagged for Swap gets a list; otherwise AvailableModifiers is left
            // unchanged.
            if (selectedModifier is null
                || !selectedModifier.CustomizationActionKind.HasFlag(CustomizationActionKind.Swap))
            {
                return;
            }

            // The alternatives are the selected modifier's child modifiers, minus any child whose
            // id equals the selected id (ignoring case).
            var swaps = selectedModifier.Modifiers
                .Where(m => !string.Equals(m.Id, selectedModifier.Id, StringComparison.OrdinalIgnoreCase))
                .ToList();

            // The default is the first child that is unchanged; if there is none it is null, and
            // every item then falls back to plain pricing.
            var defaultModifier = selectedModifier.Modifiers.FirstOrDefault(modifier => modifier.IsChanged == false);

            // The first group contains the selected modifier itself, marked as selected and priced
            // against the default.
            var selectedSwapGroup = CreateGroup(
                Strings.ProductCustomization_SelectedType_Text,
                new[] { selectedModifier },
                defaultModifier: defaultModifier,
                isSelected: true);

            // Alternatives are compared with the selected modifier, so their figures are
            // differences against the current choice.
            var otherSwapsGroup = CreateGroup(
                Strings.ProductCustomization_OtherTypes_Text,
                swaps,
                defaultModifier,
                selectedModifier);

            AvailableModifiers = new List<IGrouping<string, ModifierSwapItemViewModel>>
            {
                selectedSwapGroup,
                otherSwapsGroup
            };
        }

        private IGrouping<string, ModifierSwapItemViewModel> CreateGroup(
            string title,
            IEnumerable<Modifier> modifiers,
            Modifier? defaultModifier = null,
            Modifier? modifierToCompare = null,
            bool isSelected = false) =>
            new Grouping<string, ModifierSwapItemViewModel>(
                modifiers.Select(m => new ModifierSwapItemViewModel(m, defaultModifier, modifierToCompare, isSelected)),
                title);

        /// <summary>
        /// The chosen item's id becomes SelectedModifierId, and the stored ModifierId becomes
        /// ModifierToChangeId.
        /// </summary>
        private void SelectModifierAction(ModifierSwapItemViewModel item)
        {
            var result = new ModifierSwapResult
            {
                ModifierToChangeId = ModifierId!,
                SelectedModifierId = item.Id
            };
            SetResult(ResultCode.Ok, result);
        }

        /// <summary>
        /// Cancelling sends back a result with neither id set.
        /// </summary>
        private void CancelAction()
        {
            var result = new ModifierSwapResult();
            SetResult(ResultCode.Canceled, result);
        }

        #endregion

        /// <inheritdoc />
        public void SetResult(
            ResultCode resultCode,
            ModifierSwapResult result) =>
            _navigationService.NavigateBack(this, resultCode, result);
    }
}
