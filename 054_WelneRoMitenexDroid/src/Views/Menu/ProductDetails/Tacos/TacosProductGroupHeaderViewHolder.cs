/*
 * Renders a collapsible group header in a tacos list: the title and the expand icon follow the
 * header's view model through bindings, while a tap on the whole row asks the list-level
 * TacosViewModel to toggle that group's products.
 */
#region

using Android.Views;
using Android.Widget;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;
using WelneRo.Mitenex.Droid.ValueConverters;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using EventArgs = System.EventArgs;
using WelneRo.Framework.Presentation.Views;

#endregion

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Tacos
{
    public class TacosProductGroupHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<TacosViewModel, TacosProductGroupHeaderViewModel>
    {
        public TacosProductGroupHeaderViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.contentTitleTextView);
            ToggleVisibilityImageView = itemView.FindViewById<ImageView>(Resource.Id.toggleVisibilityImageView);

            // The click is subscribed weakly and only once, in the constructor, so rebinding the
            // holder to another group adds no second handler; the handler reads the current Group
            // when the click happens.
            ItemView.ClickWeakSubscribe(HandleClick);
        }

        private TextView TitleTextView { get; }

        private ImageView ToggleVisibilityImageView { get; }

        public override void Bind(BindingSet<TacosProductGroupHeaderViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView, ItemReferenceType.Weak).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(ToggleVisibilityImageView, ItemReferenceType.Weak).For(v => v.SetImageResourceBinding()).To(vm => vm.Visibility).WithConversion<ModifiersGroupHeaderVisibilityIconValueConverter>();
        }

        private void HandleClick(object sender, EventArgs args)
        {
            // The null check skips the toggle when no items context is attached.
            ItemsContext?.ToggleProductVisibilityCommand.Execute(Group);
        }
    }
}
