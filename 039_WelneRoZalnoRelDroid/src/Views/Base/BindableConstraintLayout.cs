/*
 * Base for a ConstraintLayout view that binds to its own view model. Assigning ViewModel disposes
 * the previous bindings, builds a new BindingSet for the new view model, lets the subclass
 * register bindings in Bind, applies them and then calls AdjustView.
 */
using System;
using Android.Content;
using Android.Util;
using AndroidX.ConstraintLayout.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    public class BindableConstraintLayout<TViewModel> : ConstraintLayout, ISupportViewModelBinding<TViewModel>
        where TViewModel : class, IViewModel
    {
        private TViewModel _viewModel;
        private BindingSet<TViewModel> _bindingSet;

        /// <summary>
        /// The constructors only forward to ConstraintLayout, including the JNI handle form used
        /// when the runtime wraps an existing Java object.
        /// </summary>
        protected BindableConstraintLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected BindableConstraintLayout(Context context) : base(context)
        {
        }

        protected BindableConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected BindableConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected BindableConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public TViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;

                // The old set is disposed before the new one is created, so the view holds one set
                // at a time. Assigning the same view model again rebuilds its bindings.
                _bindingSet?.Dispose();
                _bindingSet = new BindingSet<TViewModel>(_viewModel);
                Bind(_bindingSet);
                _bindingSet.Apply();

                // AdjustView runs after Apply, so overrides see the view with bound values already
                // in place.
                AdjustView();
            }
        }

        protected virtual void AdjustView()
        {
        }

        /// <summary>
        /// Overrides register their bindings on the given set. The setter applies them right after
        /// this returns.
        /// </summary>
        public virtual void Bind(BindingSet<TViewModel> bindingSet)
        {
        }
    }
}
