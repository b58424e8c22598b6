using System;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// A base implementation of the <see cref="IViewHolder{TViewModel}"/>.
    /// </summary>
    /// <typeparam name="TView">The type of the view.</typeparam>
    /// <typeparam name="TViewModel">The type of the view model.</typeparam>
    /// <seealso cref="IViewHolder{TViewModel}" />
    public abstract class ViewHolderBase<TView, TViewModel> : IViewHolder<TViewModel>
        where TView : View
        where TViewModel : class, IViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewHolderBase{TView, TViewModel}" /> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <exception cref="ArgumentNullException">view</exception>
        protected ViewHolderBase(TView view)
        {
            if (view is null)
            {
                throw new ArgumentNullException(nameof(view));
            }

            View = view;
        }

        /// <inheritdoc/>
        public TView View { get; }

        /// <inheritdoc/>
        public TViewModel? ViewModel { get; private set; }

        /// <inheritdoc/>
        public BindingSet<TViewModel>? BindingSet { get; private set; }

        /// <inheritdoc/>
        public virtual void SetViewModel(TViewModel? viewModel)
        {
            ViewModel = viewModel;
            // The previous bindings are disposed before the model is replaced, so the old model no
            // longer drives the view.
            BindingSet?.Dispose();
            BindingSet = null;

            // A null view model leaves the holder unbound with BindingSet null.
            if (ViewModel is not null)
            {
                BindingSet = new BindingSet<TViewModel>(ViewModel);

                // Subclasses register their bindings in Bind; Apply then pushes the current model
                // values to the view in one pass.
                Bind(BindingSet);
                BindingSet.Apply();
            }
        }

        /// <inheritdoc/>
        public virtual void Bind(BindingSet<TViewModel> bindingSet)
        {
        }
    }
}
