/*
 * Presents one order reward as bindable properties and forwards a tap back to the owning list.
 * UpdateModel copies the id, name, terms, image and applied state. Each setter raises a change
 * only when its value differs, so a refresh can reuse this instance. SelectCommand calls the weak
 * delegate with this card when its target is still available.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.AvailableRewards
{
    public class RewardViewModel : ViewModel
    {
        private readonly WeakFunc<RewardViewModel, Task> _applyAction;

        private string _id;
        private string _title;
        private string _description;
        private string _imageIdentifier;
        private bool _isApplied;

        public RewardViewModel(WeakFunc<RewardViewModel, Task> applyAction, OrderReward orderReward)
        {
            _applyAction = applyAction;
            UpdateModel(orderReward);
        }

        public string Id
        {
            get => _id;
            private set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                RaisePropertyChanged();
            }
        }

        public string Title
        {
            get => _title;
            private set
            {
                if (_title == value)
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged();
            }
        }

        public string Description
        {
            get => _description;
            private set
            {
                if (_description == value)
                {
                    return;
                }

                _description = value;
                RaisePropertyChanged();
            }
        }

        public string ImageIdentifier
        {
            get => _imageIdentifier;
            private set
            {
                if (_imageIdentifier == value)
                {
                    return;
                }

                _imageIdentifier = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The only property with a public setter, so the applied state can also be changed from
        /// outside this class.
        /// </summary>
        public bool IsApplied
        {
            get => _isApplied;
            set
            {
                if (_isApplied == value)
                {
                    return;
                }

                _isApplied = value;
                RaisePropertyChanged();
            }
        }

        public Command SelectCommand => CommandProvider.GetForAsync(SelectRewardAsync);

        /// <summary>
        /// A null reward clears every text property and sets IsApplied to false, since each value
        /// is read through null-conditional access.
        /// </summary>
        public void UpdateModel(OrderReward orderReward)
        {
            Id = orderReward?.Id;
            Title = orderReward?.Name;
            Description = orderReward?.TermsAndConditions;
            ImageIdentifier = orderReward?.Image;
            IsApplied = orderReward?.IsApplied ?? false;
        }

        private async Task SelectRewardAsync()
        {
            // If the target is gone, the tap does nothing. Otherwise the owner receives this card
            // and checks that it is still listed before acting.
            if (_applyAction.TryGetTarget(out var target))
            {
                await _applyAction.Invoke(target, this);
            }
        }
    }
}
