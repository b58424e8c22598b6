/*
 * Binds one addition category cell that holds its own nested RecyclerView of items. The
 * constructor looks up the views and attaches a BoostCategoriesRecyclerViewAdapter with a vertical
 * LinearLayoutManager. One Bind overload ties the nested adapter's clicks to the page-level
 * ProductDetailsViewModel. Another binds the cell's name, nested items and validation state to its
 * ProductAdditionCategoryItemViewModel. Bind(item) then switches the nested list to horizontal for
 * categories without subcategories.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using WelneRo.ZalnoRel.Droid.Views.Shared.InlineMessage;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.Boosts;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Boosts
{
    public class BoostCategoriesCellViewHolder :
        RecyclerViewBindableItemViewHolder<ProductDetailsViewModel, ProductAdditionCategoryItemViewModel>
    {
        private TextView _nameTextView;
        private ImageView _validationIconImageView;

        private InlineMessageView _validationInlineMessageView;
        private RecyclerView _boostsRecyclerView;

        private BoostCategoriesRecyclerViewAdapter _productBoostsRecyclerViewAdapter;

        public BoostCategoriesCellViewHolder(object itemsContext, View itemView) : base(itemView)
        {
            _boostsRecyclerView = ItemView.FindViewById<RecyclerView>(Resource.Id.boosts_category_recycler_view);
            _nameTextView = ItemView.FindViewById<TextView>(Resource.Id.name_text_view);
            _validationIconImageView = ItemView.FindViewById<ImageView>(Resource.Id.validation_icon_image_view);

            // The same items context is handed down, so nested cells see the page view model.
            // Because this adapter can create another BoostCategoriesCellViewHolder, categories
            // with subcategories nest further levels the same way.
            _productBoostsRecyclerViewAdapter = new BoostCategoriesRecyclerViewAdapter(itemsContext, _boostsRecyclerView);
            // The vertical LinearLayoutManager set here is what Bind(item) later casts and
            // changes. Replacing it with another manager type would make that cast return null.
            _boostsRecyclerView.SetLayoutManager(new LinearLayoutManager(ItemView.Context) { Orientation = LinearLayoutManager.Vertical });
            _boostsRecyclerView.SetAdapter(_productBoostsRecyclerViewAdapter);

            _validationInlineMessageView = ItemView.FindViewById<InlineMessageView>(Resource.Id.validation_inline_message_view);
        }

        public override void Bind(BindingSet<ProductDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // This binding targets the context view model, not the item. A click anywhere in the
            // nested list therefore reaches ProductDetailsViewModel.SelectAdditionCommand.
            bindingSet.Bind(_productBoostsRecyclerViewAdapter).For(v => v.ItemClickedBinding())
               .To(vm => vm.SelectAdditionCommand);
        }

        public override void Bind(BindingSet<ProductAdditionCategoryItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_nameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            // The nested adapter's items come from the category's AdditionItems, so each category
            // cell shows only its own additions.
            bindingSet.Bind(_productBoostsRecyclerViewAdapter).For(v => v.ItemsBinding()).To(vm => vm.AdditionItems);

            // The validation icon and message work the same way as on the all-additions page:
            // IsValid is inverted into visibility, and the message type picks the image.
            bindingSet.Bind(_validationIconImageView).For(v => v.VisibilityBinding()).To(vm => vm.IsValid)
               .WithConversion<InvertVisibleGoneValueConverter>();
            bindingSet.Bind(_validationIconImageView).For(v => v.SetImageResourceBinding())
                .To(vm => vm.ValidationInlineMessage.MessageType)
                .WithConversion<InlineMessageTypeImageValueConverter>();

            bindingSet.Bind(_validationInlineMessageView).For(v => v.ViewModelBinding())
                   .To(vm => vm.ValidationInlineMessage);
        }

        public override void Bind(ProductAdditionCategoryItemViewModel item)
        {
            base.Bind(item);

            // A category with subcategories keeps the vertical list, so its subcategory cells
            // stack. A category without subcategories gets a horizontal row of items.
            if (item.HasSubcategories == false)
            {
                var layoutManager = (_boostsRecyclerView.GetLayoutManager() as LinearLayoutManager);
                layoutManager.Orientation = LinearLayoutManager.Horizontal;
            }
        }
    }
}
