/*
 * Binds an ActivityIndicatorView and a second view to ActivityIndicatorViewModel.IsLoading. The
 * indicator's visibility follows the flag through VisibleGoneValueConverter. The second view's
 * ImportantForAccessibility follows the same flag through
 * InvertedAccessibilityYesHideWithDescendantsConverter, so its accessibility exposure changes
 * together with the loading state.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Droid.ValueConverters;
using Android.Views;
using View = Android.Views.View;

namespace WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator
{
    public class CoordinatorActivityIndicatorViewHolder : ViewHolderBase<ActivityIndicatorView, ActivityIndicatorViewModel>
    {
        /// <summary>
        /// The caller supplies this view. The holder binds only its accessibility importance and
        /// never changes its visibility.
        /// </summary>
        private readonly View _disableView;

        public CoordinatorActivityIndicatorViewHolder(ActivityIndicatorView view, View disableView) : base(view)
        {
            _disableView = disableView;
        }

        public override void Bind(BindingSet<ActivityIndicatorViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(View, ItemReferenceType.WithoutTarget)
                .For<View, ViewStates>(v => v.VisibilityBinding())
                .To(vm => vm.IsLoading)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(_disableView, ItemReferenceType.WithoutTarget)
                .For<View, ImportantForAccessibility>(v => v.AccessibilityImportantBinding())
                .To(vm => vm.IsLoading)
                .WithConversion<InvertedAccessibilityYesHideWithDescendantsConverter>();
        }
    }
}
