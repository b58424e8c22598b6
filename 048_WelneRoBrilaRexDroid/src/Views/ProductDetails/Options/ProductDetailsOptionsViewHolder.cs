/*
 * Wires the options section of product details. The constructor finds the RecyclerView, gives it a
 * vertical list layout and an OptionItemsRecyclerAdapter, and Bind feeds the view model's
 * Modifiers into that adapter. Visibility is handled twice: SetViewModel sets it at once from
 * IsAvailable, and the binding then keeps it in step as IsAvailable changes.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Options;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Options
{
    /// <summary>
    /// List of the product's options, each one toggled on or off; hidden unless the view model
    /// reports options.
    /// </summary>
    public class ProductDetailsOptionsViewHolder : ViewHolderBase<View, ProductDetailsOptionsViewModel>
    {
        public ProductDetailsOptionsViewHolder(View view) : base(view)
        {
            OptionsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.optionsRecyclerView);
            OptionsAdapter = new OptionItemsRecyclerAdapter(OptionsRecyclerView);
            // The layout is vertical and not reversed, so options run top to bottom in the order
            // of the list.
            OptionsRecyclerView.SetLayoutManager(new LinearLayoutManager(view.Context, LinearLayoutManager.Vertical, false));
            OptionsRecyclerView.SetAdapter(OptionsAdapter);
        }

        private RecyclerView OptionsRecyclerView { get; }

        private OptionItemsRecyclerAdapter OptionsAdapter { get; }

        public override void SetViewModel(ProductDetailsOptionsViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // A null view model hides the section, since the IsAvailable binding cannot run
            // without one.
            View.Visibility = viewModel != null && viewModel.IsAvailable ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<ProductDetailsOptionsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(View)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsAvailable)
                .WithConversion(new VisibleGoneValueConverter());

            // Each entry of Modifiers becomes one row, and the adapter's holder binds that entry
            // as an OptionItemViewModel.
            bindingSet.Bind(OptionsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Modifiers);
        }
    }
}
