/*
 * Abstract LinearLayout base that binds itself to a view model. Setting ViewModel disposes the
 * previous BindingSet, creates one for the new view model, lets the subclass add bindings in Bind,
 * applies them and then calls AdjustView.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    /// <summary>
    /// Being abstract, it is only created through subclasses, which override Bind and may also
    /// override AdjustView.
    /// </summary>
    public abstract class BindableLinearLayout<TViewModel> : LinearLayout, ISupportViewModelBinding<TViewModel>
        where TViewModel : class, IViewModel
    {
        private TViewModel _viewModel;
        private BindingSet<TViewModel> _bindingSet;

        protected BindableLinearLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected BindableLinearLayout(Context context) : base(context)
        {
        }

        protected BindableLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected BindableLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected BindableLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public TViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;

                // The previous set is disposed before its replacement is created, so the view
                // holds one set at a time. Reassigning the same view model rebuilds its bindings.
                _bindingSet?.Dispose();
                _bindingSet = new BindingSet<TViewModel>(_viewModel);
                Bind(_bindingSet);
                _bindingSet.Apply();

                // AdjustView runs after Apply, so bound values are already on the view.
                AdjustView();
            }
        }

        protected virtual void AdjustView()
        {
        }

        /// <summary>
        /// Empty by default. A subclass that does not override it ends up with an applied but empty
        /// binding set.
        /// </summary>
        public virtual void Bind(BindingSet<TViewModel> bindingSet)
        {
        }
    }
}
