/*
 * Ties the activity indicator overlay to its view model, showing the view while IsLoading is true
 * and switching it to gone otherwise through the converter.
 */
using Android.Views;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Views
{
    public sealed class ActivityIndicatorViewHolder : ViewHolderBase<ActivityIndicatorView, ActivityIndicatorViewModel>
    {
        public ActivityIndicatorViewHolder(ActivityIndicatorView view) : base(view)
        {
        }

        public override void Bind(BindingSet<ActivityIndicatorViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(View)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsLoading)
                .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
