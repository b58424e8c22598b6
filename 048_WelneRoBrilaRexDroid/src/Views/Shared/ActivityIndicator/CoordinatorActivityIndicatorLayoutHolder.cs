/*
 * Connects a CoordinatorActivityIndicatorLayout to an ActivityIndicatorViewModel. The view model's
 * IsLoading flag is bound to the layout's SetLoadingBinding target, and the bindings from the base
 * holder are applied first.
 */
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Bindings;

namespace WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator
{
    public class CoordinatorActivityIndicatorLayoutHolder : ViewHolderBase<CoordinatorActivityIndicatorLayout, ActivityIndicatorViewModel>
    {
        public CoordinatorActivityIndicatorLayoutHolder(CoordinatorActivityIndicatorLayout view) : base(view)
        {
        }

        public override void Bind(BindingSet<ActivityIndicatorViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(View, ItemReferenceType.WithoutTarget)
                .For<CoordinatorActivityIndicatorLayout, bool>(v => v.SetLoadingBinding())
                .To(vm => vm.IsLoading);
        }
    }
}
