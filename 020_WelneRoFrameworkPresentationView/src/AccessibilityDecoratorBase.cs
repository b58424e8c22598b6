/*
 * Base for decorators that react to changes on a view model. The constructor stores the view model
 * and subscribes to its PropertyChanged through PropertyChangedWeakSubscribe. Each change is then
 * passed by property name to the abstract OnViewModelPropertyChanged, where a subclass can use
 * IsViewModelPropertyChanged to test the name against the properties it watches.
 * AccessibilityDescriptor is a plain holder for a label, value, hint, selection state and trait.
 */
using System;
using System.ComponentModel;
using System.Linq;
using FlexiMvvm;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views
{
    public abstract class AccessibilityDecoratorBase<TViewModel> : ObservableObject
        where TViewModel : IViewModel
    {
        private IDisposable _propertyChangedSubscription;

        protected AccessibilityDecoratorBase(TViewModel viewModel)
        {
            ViewModel = viewModel;
            _propertyChangedSubscription = ViewModel.PropertyChangedWeakSubscribe(ViewModel_PropertyChanged);
        }

        protected TViewModel ViewModel { get; }

        /// <summary>
        /// Returns false when the names array is null. Otherwise it returns true if any listed name
        /// equals the changed name by ordinal string comparison, so changed "Title" checked against
        /// ("Title", "Price") gives true.
        /// </summary>
        protected bool IsViewModelPropertyChanged(string changedProperty, params string[] observableProperties)
        {
            if (observableProperties == null)
            {
                return false;
            }

            return observableProperties.Any(x => x == changedProperty);
        }

        protected abstract void OnViewModelPropertyChanged(string propertyName);

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnViewModelPropertyChanged(e.PropertyName);
        }
    }

    public class AccessibilityDescriptor
    {
        public string Label { get; set; }

        public string Value { get; set; }

        public string Hint { get; set; }

        public bool Selectable { get; set; }

        public bool IsSelected { get; set; }

        public AccessibilityTrait AccessibilityTrait { get; set; }
    }
}
