/*
 * Wraps one reward for a selectable list in order checkout: the name is read straight from the
 * wrapped model, and selection is the only state the item changes.
 */
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.Order.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    public class RewardItemViewModel : ViewModel
    {
        private bool _isSelected;

        public RewardItemViewModel(RewardModel product)
        {
            RewardModel = product;
        }

        public RewardModel RewardModel { get; }

        public string Name => RewardModel.Name;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Returning early on an equal value means bindings get a change event only when
                // the selection actually flips.
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }
    }
}
