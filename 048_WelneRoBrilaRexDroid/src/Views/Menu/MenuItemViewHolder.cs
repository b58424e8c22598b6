/*
 * Binds one menu row. The title and description text views are looked up once when the holder is
 * created, then kept in step with Title and Description on its MenuItemViewModel.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;

namespace WelneRo.BrilaRex.Droid.Views.Menu
{
    public class MenuItemViewHolder : RecyclerViewBindableItemViewHolder<MenuViewModel, MenuItemViewModel>
    {
        public MenuItemViewHolder(View itemView) : base(itemView)
        {
            // Both lookups rely on the inflated row layout containing the title and description
            // ids. The same two views are reused for every item this recycled holder later shows.
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.title);
            DescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.description);
        }

        private TextView TitleTextView { get; }

        private TextView DescriptionTextView { get; }

        public override void Bind(BindingSet<MenuItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);
        }
    }
}
