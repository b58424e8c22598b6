/*
 * Builds the list of option items for the current product customization and keeps IsAvailable true
 * only while that list is non-empty. Init subscribes OnProductChanged, and a null customization
 * clears everything. Otherwise UpdateItems maps each option to an OptionItemViewModel that carries
 * the shared weak customization action. When the new items match the current ones under
 * OptionItemEqualityComparer, the existing view models are updated in place, so bound item views
 * keep their instances; otherwise the whole collection is replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Options
{
    public class ProductDetailsOptionsViewModel : ViewModel
    {
        /// <summary>
        /// The callback is held weakly, and the same WeakAction instance is shared by every option
        /// item.
        /// </summary>
        private readonly WeakAction<ItemCustomizationParameters> _customizationAction;
        private readonly OptionItemEqualityComparer _comparer;
        private bool _isAvailable;
        
        public ProductDetailsOptionsViewModel(Action<ItemCustomizationParameters> action)
        {
            _customizationAction = new FlexiMvvm.Weak.Delegates.WeakAction<ItemCustomizationParameters>(action);
            _comparer = new OptionItemEqualityComparer();
        }
        
        public ObservableCollection<OptionItemViewModel> Modifiers { get; } = new ObservableCollection<OptionItemViewModel>();

        public bool IsAvailable
        {
            get => _isAvailable;
            private set
            {
                if (_isAvailable == value) return;
                
                _isAvailable = value;
                RaisePropertyChanged(nameof(IsAvailable));
            }
        }

        public void Init(IObservable<CurrentProductCustomizationInfo?> productCustomizationChanged,
            ICollection<IDisposable> lifecycleDisposable)
        {

            productCustomizationChanged
                .Subscribe(OnProductChanged)
                .TrackBy(lifecycleDisposable);
        }

        private void OnProductChanged(CurrentProductCustomizationInfo? info)
        {
            if (info != null)
                UpdateItems(info);
            else
            {
                IsAvailable = false;
                Modifiers.Clear();
            }
        }

        private void UpdateItems(CurrentProductCustomizationInfo info)
        {
            // The projection is lazy, so Any, SequenceEqual and ToList below each enumerate the
            // options again and create a fresh set of item view models.
            var newCollection = info.Options.Select(CreateCustomizationItemViewModel);
            
            IsAvailable = newCollection.Any();
            
            if (Modifiers.SequenceEqual(newCollection, _comparer))
            {
                var modifiers = Modifiers.ToList();
                
                var newItems = newCollection.ToList();

                // Items are paired by position: the i-th existing view model takes the state of
                // the i-th new one.
                if (modifiers.Count == newItems.Count)
                {
                    for (int i = 0; i < modifiers.Count; i++)
                        modifiers[i].UpdateViewModel(newItems[i]);
                }
            }
            else
            {
                Modifiers.ReplaceWith(newCollection);
            }
        }

        private OptionItemViewModel CreateCustomizationItemViewModel(Modifier modifier)
        {
            // Only options whose customization kinds include the Remove flag can be toggled.
            var canBeToggled = modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove);
            return new OptionItemViewModel(_customizationAction, modifier, canBeToggled);
        }
    }
}
