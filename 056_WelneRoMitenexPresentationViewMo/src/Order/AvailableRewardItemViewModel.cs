/*
 * Keeps one reward row in sync with an order reward. Create gives the row its fixed id and fills
 * it through UpdateModel, and callers use the same method later to refresh the row in place. Each
 * setter raises a change only when the value really differs. Those notifications drive the
 * accessibility decorator created in the constructor.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Mitenex.Presentation.ViewModels.Order
{
    /// <summary>
    /// One reward of the basket's reward list: its name, terms and whether it is applied to the
    /// order. The row is updated in place when the same reward comes back.
    /// </summary>
    public class AvailableRewardItemViewModel : ViewModel
    {
        private string _name;
        private string _description;
        private bool _isApplied;

        /// <summary>
        /// The constructor is private, so rows come only from Create. The decorator is built here
        /// while Name, Description and IsApplied are still unset, and Create fills them right after
        /// through UpdateModel.
        /// </summary>
        private AvailableRewardItemViewModel(string id)
        {
            Id = id;
            AccessibilityDecorator = new AvailableRewardItemAccessibilityDecorator(this);
        }

        public static AvailableRewardItemViewModel Create(OrderReward orderReward)
        {
            var item = new AvailableRewardItemViewModel(orderReward.Id);
            item.UpdateModel(orderReward);
            return item;
        }

        public string Id { get; }

        public AvailableRewardItemAccessibilityDecorator AccessibilityDecorator { get; }

        public string Name
        {
            get => _name;
            private set
            {
                // The comparison is ordinal, so a name that differs only in letter case counts as
                // a change.
                if (string.Equals(_name, value, System.StringComparison.Ordinal))
                    return;

                _name = value;
                RaisePropertyChanged(nameof(Name));
                // Title mirrors Name, so a Title change is raised as well; the accessibility
                // decorator rebuilds on Title.
                RaisePropertyChanged(nameof(Title));
            }
        }

        public string Title => Name;

        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, System.StringComparison.Ordinal))
                    return;

                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        public bool IsApplied
        {
            get => _isApplied;
            private set
            {
                if (_isApplied == value)
                    return;

                _isApplied = value;
                RaisePropertyChanged(nameof(IsApplied));
            }
        }

        /// <summary>
        /// Id is neither read nor compared here, so the row keeps its original id whatever reward
        /// is passed in.
        /// </summary>
        public void UpdateModel(OrderReward orderReward)
        {
            Name = orderReward.Name;
            Description = orderReward.TermsAndConditions;
            IsApplied = orderReward.IsApplied;
        }
    }
}
