/*
 * Base for dialog fragments whose dialog is a FlyoutDialog: it exposes that dialog's close button
 * and activity indicator and binds the indicator to the view model's ActivityIndicatorViewModel.
 * The cast and lookups assume the base dialog is a FlyoutDialog whose content has already been
 * set.
 */
using Android.OS;
using Android.Widget;
using AndroidX.Fragment.App;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views
{
    public abstract class FlyoutFragmentBase<TViewModel, TParameters> : FrameworkDialogFragmentBase<TViewModel, TParameters>
        where TViewModel : FrameworkViewModelBase<TParameters>, IViewModelWithLoadingStatus
        where TParameters : Parameters
    {
        private ImageButton _closeButton;
        private ActivityIndicatorViewHolder _activityIndicatorViewHolder;
        public FlyoutDialog Dialog => (FlyoutDialog)base.Dialog;

        /// <summary>
        /// Resolved and cached on first access, so the dialog must already hold the flyout layout
        /// by then.
        /// </summary>
        public ImageButton CloseButton
            => _closeButton ?? (_closeButton = Dialog.FindViewById<ImageButton>(Resource.Id.flyout_close_button).NotNull());

        public ActivityIndicatorViewHolder ActivityIndicatorViewHolder
            => _activityIndicatorViewHolder ?? (_activityIndicatorViewHolder = new ActivityIndicatorViewHolder(Dialog.ActivityIndicatorView));

        public override void Bind(BindingSet<TViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
