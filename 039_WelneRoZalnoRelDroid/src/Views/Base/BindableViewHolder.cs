/*
 * Plain holder, not derived from any RecyclerView type, that pairs a View with a view model. It
 * rebuilds bindings whenever ViewModel is set, in the same dispose, bind, apply and adjust order
 * as the bindable layouts.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    public abstract class BindableViewHolder<TViewModel>
        where TViewModel : class, IViewModel
    {
        private TViewModel _viewModel;
        private BindingSet<TViewModel> _bindingSet;

        protected BindableViewHolder(View view)
        {
            View = view;
        }

        public View View { get; }

        public TViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;

                // Reassigning disposes the bindings made for the previous view model before
                // binding the new one.
                _bindingSet?.Dispose();
                _bindingSet = new BindingSet<TViewModel>(_viewModel);
                Bind(_bindingSet);
                _bindingSet.Apply();

                AdjustView();
            }
        }

        protected virtual void AdjustView()
        {
        }

        public virtual void Bind(BindingSet<TViewModel> bindingSet)
        {
        }
    }
}
