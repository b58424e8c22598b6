using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;

namespace WelneRo.ZalnoRel.Droid.Views.MenuCategory
{
    /// <summary>
    /// Subcategory cell: its title, a "view all" action and a horizontal list of its products. It binds
    /// to two view models: the screen, for commands, and the subcategory item, for its content.
    /// </summary>
    public class MenuCategoryPreviewCellViewHolder : RecyclerViewBindableItemViewHolder<MenuCategoryViewModel, MenuCategoryPreviewItemViewModel>
    {
        private readonly TextView _titleTextView;
        private readonly Button _viewAllButton;

        private readonly RecyclerView _productsRecyclerView;
        private readonly MenuCategoryPreviewRecyclerViewAdapter _productsRecyclerViewAdapter;

        public MenuCategoryPreviewCellViewHolder(object itemsContext, View itemView)
            : base(itemView)
        {
            _titleTextView = ItemView.FindViewById<TextView>(Resource.Id.cellMenuCategoryPreviewTitleTextview);
            _viewAllButton = ItemView.FindViewById<Button>(Resource.Id.cellMenuCategoryPreviewViewAllButton);
            _productsRecyclerView = ItemView.FindViewById<RecyclerView>(Resource.Id.cellMenuCategoryPreviewRecyclerView);

            // The nested adapter is created once per view holder; only its items binding changes when
            // the holder is recycled for another subcategory.
            _productsRecyclerViewAdapter = new MenuCategoryPreviewRecyclerViewAdapter(itemsContext, _productsRecyclerView);

            _productsRecyclerView.SetLayoutManager(new LinearLayoutManager(ItemView.Context, LinearLayoutManager.Horizontal, false));
            _productsRecyclerView.SetAdapter(_productsRecyclerViewAdapter);
        }

        /// <summary>
        /// Product taps in the nested list and the "view all" action go to the screen's commands.
        /// </summary>
        public override void Bind(BindingSet<MenuCategoryViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(_productsRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.ShowProductDetailsCommand);

            bindingSet
                .Bind(_viewAllButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ShowCategoryDetailsCommand)
                .WithCommandParameter(Item);
        }

        public override void Bind(BindingSet<MenuCategoryPreviewItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(_titleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CategoryTitle);

            bindingSet
                .Bind(_viewAllButton)
                .For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.ViewAllDescription);

            bindingSet
                .Bind(_productsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.ProductItems);
        }
    }
}
