using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Mitenex.Application.Services.Menu;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup
{
    /// <summary>
    /// One modifier row of a modifiers group. ParentId is the id of the group it belongs to. Its
    /// cost and calories include the extra once the extra is added.
    /// </summary>
    public class ModifiersGroupItemViewModel : ViewModel
    {
        private bool _isSelected;

        protected ModifiersGroupItemViewModel(Modifier modifier, string parentId)
        {
            Modifier = modifier;
            ParentId = parentId;
            var extra = modifier.GetExtra();
            if (extra != null)
            {
                Extra = new ModifiersGroupItemExtraViewModel(extra);
            }
        }

        public static ModifiersGroupItemViewModel Create(Modifier modifier, string parentId)
            => new ModifiersGroupItemViewModel(modifier, parentId);

        protected Modifier Modifier { get; }

        public string Id => Modifier.Id;

        public string ParentId { get; }

        public string Title => Modifier.Name;

        public string ImageUrl => Modifier.Images?.ThumbnailUrl ?? Modifier.Images?.ImageUrl;

        public bool IsVeggie => Modifier.IsVeggie();

        /// <summary>
        /// True when choosing this modifier opens groups of its own.
        /// </summary>
        public bool ContainsModifiersGroups => Modifier.ModifierGroups.Count > 0;

        public ModifiersGroupItemExtraViewModel Extra { get; }

        /// <summary>
        /// The extra can be added only to a selected modifier that has one.
        /// </summary>
        public bool AllowAddExtra => Extra != null && IsSelected;

        public double? Cost => Extra?.IsSelected == true ? (Modifier.Cost ?? 0) + (Extra.Cost ?? 0) : Modifier.Cost;

        public double? Calories => Extra?.IsSelected == true ? (Modifier.Calories ?? 0) + (Extra.Calories ?? 0) : Modifier.Calories;

        public string AdditionalInfo => Modifier.Cost.HasValue && Modifier.Cost.Value > 0
            ? string.Format(Strings.ProductDetails_Modifier_AdditionalInfoFormat_Both, PriceFormatter.FormatPrice(Modifier.Cost.Value), Modifier.Calories)
            : Modifier.Calories.HasValue
                ? string.Format(Strings.ProductDetails_Modifier_AdditionalInfoFormat_Calories, Modifier.Calories)
                : string.Empty;

        /// <summary>
        /// Deselecting the modifier also drops its extra.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                if (!value && Extra != null)
                {
                    Extra.IsSelected = false;
                }

                RaisePropertyChanged(nameof(AllowAddExtra));
                RaisePropertyChanged();
            }
        }

        public Command ToggleExtraCommand => CommandProvider.Get(ToggleExtra);

        private void ToggleExtra()
        {
            if (!AllowAddExtra)
                return;

            Extra.IsSelected = !Extra.IsSelected;
            RaisePropertyChanged(nameof(Cost));
            RaisePropertyChanged(nameof(Calories));
        }
    }
}
