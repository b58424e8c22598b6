/*
 * Backs the empty-state row of the location list. It carries a replaceable empty-state model and a
 * fixed activity indicator, so the row can show either a message or loading progress.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    public class LocationListEmptyStateItemViewModel : ViewModel, IViewModelWithLoadingStatus
    {
        private EmptyStateViewModel _emptyStateViewModel;

        public EmptyStateViewModel EmptyStateViewModel
        {
            get
            {
                return _emptyStateViewModel;
            }

            set
            {
                // Static Equals returns early for the same instance, for two nulls or for an equal
                // instance, so reassigning an equal model raises no change.
                if (Equals(_emptyStateViewModel, value))
                {
                    return;
                }

                _emptyStateViewModel = value;
                RaisePropertyChanged(nameof(EmptyStateViewModel));
            }
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
    }
}
