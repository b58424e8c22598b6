/*
 * Keeps the header state of one modifiers group. The title and selection limits are fixed from the
 * group when the header is built. The active, valid and visibility flags are set from outside.
 * State is derived from IsValid and IsActive, so their setters raise a change for State as well as
 * for themselves, and bound views can repaint the header. Instances are made only through Create.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Application.Services.Menu.Extensions;
using MenuModifiersGroup = WelneRo.Framework.Core.Services.Menu.ModifiersGroup;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup
{
    /// <summary>
    /// Header of a modifiers group. Id is made per build; ParentId is empty for top-level groups
    /// and the owning modifier's id for dependent groups. State shows Error while the group is
    /// invalid, otherwise Active or Inactive.
    /// </summary>
    public class ModifiersGroupHeaderViewModel : ViewModel
    {
        /// <summary>
        /// _isValid starts true, so a new header shows Active or Inactive rather than Error until
        /// it is marked invalid; _visibility starts Expanded.
        /// </summary>
        private bool _isActive;
        private bool _isValid = true;
        private GroupVisibility _visibility = GroupVisibility.Expanded;

        private ModifiersGroupHeaderViewModel(string id, MenuModifiersGroup modifiersGroup, string parentId)
        {
            Id = id;
            ParentId = parentId;
            Title = modifiersGroup.GetNameWithConstraints();
            // A group without Constraints gets 0 for both MinSelects and MaxSelects.
            MinSelects = modifiersGroup.Constraints?.MinSelects ?? 0;
            MaxSelects = modifiersGroup.Constraints?.MaxSelects ?? 0;
        }

        public static ModifiersGroupHeaderViewModel Create(string id, MenuModifiersGroup modifiersGroup, string parentId)
            => new ModifiersGroupHeaderViewModel(id, modifiersGroup, parentId);

        public string Id { get; }

        public string ParentId { get; }

        public string Title { get; }

        public int MinSelects { get; }

        /// <summary>
        /// 0 means no upper limit.
        /// </summary>
        public int MaxSelects { get; }

        public bool IsActive
        {
            get => _isActive;
            set
            {
                // Setting the same value returns early, so neither State nor the property itself
                // is raised.
                if (_isActive == value)
                    return;

                _isActive = value;
                // State is raised before the property itself, once for each real change.
                RaisePropertyChanged(nameof(State));
                RaisePropertyChanged();
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set
            {
                if (_isValid == value)
                    return;

                _isValid = value;
                RaisePropertyChanged(nameof(State));
                RaisePropertyChanged();
            }
        }

        public GroupVisibility Visibility
        {
            get => _visibility;
            set
            {
                if (_visibility == value)
                    return;

                _visibility = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Error wins over activity: IsValid false with IsActive true still gives Error, and only a
        /// valid group shows Active or Inactive.
        /// </summary>
        public ModifiersGroupState State => !IsValid
            ? ModifiersGroupState.Error
            : IsActive ? ModifiersGroupState.Active : ModifiersGroupState.Inactive;
    }
}
