/*
 * Shows whether the current product has a nutrition facts link and opens it on command. Each
 * product from the stream subscribed in Init is handed to the interactor first. HasNutritionFacts
 * is then recomputed with the same URL test the interactor applies, so the flag and the command
 * agree. The command just awaits the interactor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.NutritionFacts
{
    public class ProductDetailsNutritionFactsViewModel : ViewModel
    {
        private readonly INutritionFactsInteractor _nutritionFactsInteractor;
        private bool _hasNutritionFacts;

        public ProductDetailsNutritionFactsViewModel(INutritionFactsInteractor nutritionFactsInteractor)
        {
            _nutritionFactsInteractor = nutritionFactsInteractor;
        }

        public Command ShowNutritionFactsCommand =>
            CommandProvider.GetForAsync(ShowNutritionFactsAsync);

        public bool HasNutritionFacts
        {
            get => _hasNutritionFacts;
            private set
            {
                if (_hasNutritionFacts == value) return;
                
                _hasNutritionFacts = value;
                RaisePropertyChanged(nameof(HasNutritionFacts));
            }
        }
        
        public void Init(IObservable<CurrentProductInfo> productChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            productChanged.Subscribe(OnProductChanged)
                .TrackBy(lifecycleDisposable);
        }
        
        private void OnProductChanged(CurrentProductInfo obj)
        {
            // The interactor is updated before the flag changes, so a command run in response to
            // HasNutritionFacts becoming true already sees the new URL.
            _nutritionFactsInteractor.Initialize(obj);
            HasNutritionFacts = !string.IsNullOrWhiteSpace(obj.NutritionFactsUrl);
        }
        
        private async Task ShowNutritionFactsAsync()
        {
            await _nutritionFactsInteractor.ShowNutritionFacts();
        }
    }
}
