/*
 * Binds one submenu category row: its name text comes from Title, and the visibility of the whole
 * row comes from IsEmpty.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu
{
    public class SubmenuItemViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<SubmenuViewModel, SubmenuItemViewModel>
    {
        public SubmenuItemViewHolder(View itemView) : base(itemView)
        {
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.cell_submenu_category_name_text_view);
        }

        private TextView NameTextView { get; }

        public override void Bind(BindingSet<SubmenuItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // ItemView is the holder's root view; IsEmpty is passed through
            // InvertedVisibleGoneValueConverter, so the whole row's visibility is set from the
            // opposite of IsEmpty.
            bindingSet.Bind(ItemView).For(v => v.VisibilityBinding()).To(vm => vm.IsEmpty).WithConversion<InvertedVisibleGoneValueConverter>();
        }
    }
}
