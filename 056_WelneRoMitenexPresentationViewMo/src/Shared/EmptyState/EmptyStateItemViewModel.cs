using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState
{
    /// <summary>
    /// Represents a view model of the 'EmptyState' list item layout.
    /// </summary>
    public class EmptyStateItemViewModel : ViewModel
    {
        #region Fields

        private EmptyStateViewModel _emptyState;

        #endregion

        #region Properties

        /// <summary>
        /// The view model of the empty state that should be bound into the control.
        /// </summary>
        public EmptyStateViewModel EmptyState
        {
            get => _emptyState;

            private set
            {
                // Equals is reference-based unless EmptyStateViewModel overrides it, so a new
                // instance always raises a change.
                if (Equals(_emptyState, value))
                {
                    return;
                }

                _emptyState = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Action title and command are optional and default to null. The empty state is set once
        /// here because its setter is private.
        /// </summary>
        public static EmptyStateItemViewModel Create(
            EmptyStateImage image,
            string title,
            string description,
            string actionTitle = null,
            Command actionCommand = null)
        {
            var viewModel = new EmptyStateItemViewModel
            {
                EmptyState = EmptyStateFactory.CreateCustom(
                    image,
                    title,
                    description,
                    actionTitle,
                    actionCommand)
            };

            return viewModel;
        }

        #endregion
    }
}
