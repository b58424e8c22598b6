/*
 * Shows a menu category's title as a header row in a recycler list: the holder finds its header
 * TextView in the inflated item view, and Bind ties that view's text to CategoryTitle on the bound
 * MenuCategoryViewModel.
 */
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using FlexiMvvm;

namespace WelneRo.ZalnoRel.Droid.Views.MenuCategory
{
    public class MenuCategoryHeaderViewHolder : RecyclerViewBindableItemViewHolder<MenuCategoryViewModel, object>
    {
        private TextView _cellMenuCategoryHeaderTextview;

        public MenuCategoryHeaderViewHolder(View itemView)
            : base(itemView)
        {
        }

        public TextView CellMenuCategoryHeaderTextview
        {
            // Caches the first non-null lookup in the field, so later binds of a recycled holder
            // skip FindViewById.
            get { return _cellMenuCategoryHeaderTextview = _cellMenuCategoryHeaderTextview ?? ItemView.FindViewById<TextView>(Resource.Id.cellMenuCategoryHeaderTextview); }
        }

        public override void Bind(BindingSet<MenuCategoryViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(CellMenuCategoryHeaderTextview).For(v => v.TextBinding()).To(vm => vm.CategoryTitle);
        }
    }
}
