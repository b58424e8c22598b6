/*
 * Tracks whether the current product customization has any modifiers and exposes that as
 * IsAvailable. It hands the short customization summary to a child view model created in the
 * constructor. Init must be called before any updates arrive; it subscribes this view model and
 * the child to the same stream, and ties both subscriptions to lifecycleDisposable.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationShort;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Customization
{
    public class ProductDetailsFullCustomizationViewModel : ViewModel
    {
        private bool _isAvailable;

        public ProductDetailsFullCustomizationViewModel()
        {
            CustomizationShortInfoViewModel = new CustomizationShortInfoViewModel();
        }
        
        public CustomizationShortInfoViewModel CustomizationShortInfoViewModel { get; }

        public bool IsAvailable
        {
            get => _isAvailable;
            private set
            {
                // Skipping equal values means bindings get no change notification when
                // availability stays the same.
                if (_isAvailable == value) return;
                
                _isAvailable = value;
                RaisePropertyChanged(nameof(IsAvailable));
            }
        }

        public void Init(IObservable<CurrentProductCustomizationInfo?> productCustomizationChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            productCustomizationChanged
                .Subscribe(OnProductChanged)
                .TrackBy(lifecycleDisposable);
            
            CustomizationShortInfoViewModel.Init(productCustomizationChanged, lifecycleDisposable);
        }
        
        private void OnProductChanged(CurrentProductCustomizationInfo? info)
        {
            // A null customization and one without modifiers both give false.
            IsAvailable = info?.HasModifiers ?? false;
        }
    }
}
