/*
 * Holds a read-only collection of NewItemViewModel, set once by the constructor and exposed for
 * binding to a list of feature slides.
 */
using FlexiMvvm.ViewModels;
using System.Collections.Generic;

namespace WelneRo.BrilaRex.Presentation.ViewModels.NewItem
{
    public class NewFeaturesItemsViewModel : ViewModel
    {
        private IReadOnlyCollection<NewItemViewModel> _newItems;

        public NewFeaturesItemsViewModel(List<NewItemViewModel> newItems)
        {
            NewItems = newItems;
        }
        public IReadOnlyCollection<NewItemViewModel> NewItems
        {
            get => _newItems;
            private set
            {
                // The list type uses reference equality, so any different list instance counts as
                // a change.
                if (Equals(NewItems,value)) { return; }
                _newItems = value;
                RaisePropertyChanged();
            }
        }
    }
}
