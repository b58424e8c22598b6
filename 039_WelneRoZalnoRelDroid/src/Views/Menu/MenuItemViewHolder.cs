/*
 * Binds one menu row by putting the Title of its MenuItemViewModel into the row's category title
 * text view through the default binding.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;

namespace WelneRo.ZalnoRel.Droid.Views.Menu
{
    public class MenuItemViewHolder : RecyclerViewBindableItemViewHolder<MenuViewModel, MenuItemViewModel>
    {
        private TextView _categoryTitleTextView;

        public MenuItemViewHolder(View itemView)
            : base(itemView)
        {
        }

        /// <summary>
        /// The view is looked up on first access and kept in the field, so later binds skip
        /// FindViewById.
        /// </summary>
        public TextView CategoryTitleTextView =>
            _categoryTitleTextView ?? (_categoryTitleTextView = ItemView.FindViewById<TextView>(Resource.Id.CategoryTitleTextView));

        public override void Bind(BindingSet<MenuItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .BindDefault(CategoryTitleTextView)
                .To(vm => vm.Title);
        }
    }
}
