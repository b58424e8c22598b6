/*
 * Shows the header section of a product details list: the product image, tag, price, calories,
 * title, description, tip and a horizontal list of sizes. The constructor looks up each child view
 * once and attaches a nested adapter for the sizes. One Bind overload wires the sizes adapter to
 * the page-level view model, and the other binds the views to the header's own view model. Several
 * views take their visibility from the same value that fills their text, passed through a
 * converter.
 */
namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails
{
    using System.Linq.Expressions;
    using Android.Views;
    using FFImageLoading.Cross;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Collections;
    using FlexiMvvm.ValueConverters;
    using WelneRo.Framework.Views;
    using WelneRo.Mitenex.Droid.Bindings;
    using WelneRo.Mitenex.Droid.ValueConverters;
    using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.SizesGroup;
    using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
    using AndroidX.ConstraintLayout.Widget;
    using AndroidX.RecyclerView.Widget;
    using Android.Widget;

    public class ProductDetailsHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<IProductDetailsViewModel, ProductDetailsHeaderViewModel>
    {
        public ProductDetailsHeaderViewHolder(View itemView) : base(itemView)
        {
            this.BackgroundImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.backgroundImage);
            this.TagTextView = itemView.FindViewById<TextView>(Resource.Id.tagTextView);

            this.PriceCaloriesContainerView = itemView.FindViewById<ConstraintLayout>(Resource.Id.priceCaloriesContainer);
            this.PriceTextView = itemView.FindViewById<TextView>(Resource.Id.priceTextView);
            this.CaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.caloriesTextView);

            this.TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            this.DescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.descriptionTextView);

            this.TipTitleTextView = itemView.FindViewById<TextView>(Resource.Id.tipTitleTextView);
            this.TipDescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.tipDescriptionTextView);

            this.ProductSizesRecyclerView = itemView.FindViewById<RecyclerView>(Resource.Id.productSizesRecyclerView);
            // The sizes adapter gets the holder's ItemsContext as it stands when the constructor
            // runs.
            this.ProductSizeAdapter = new ProductSizeAdapter(this.ProductSizesRecyclerView) { ItemsContext = this.ItemsContext };

            this.ProductSizesRecyclerView.SetAdapter(this.ProductSizeAdapter);
            // The layout manager lists the sizes horizontally, left to right, since reverseLayout
            // is false.
            this.ProductSizesRecyclerView.SetLayoutManager(new LinearLayoutManager(itemView.Context,
                LinearLayoutManager.Horizontal,
                false));
        }

        private MvxCachedImageView BackgroundImageView { get; }
        private TextView TagTextView { get; }
        private ConstraintLayout PriceCaloriesContainerView { get; }
        private TextView PriceTextView { get; }
        private TextView CaloriesTextView { get; }
        private TextView TitleTextView { get; }
        private TextView DescriptionTextView { get; }
        private TextView TipTitleTextView { get; }
        private TextView TipDescriptionTextView { get; }
        private RecyclerView ProductSizesRecyclerView { get; }
        private ProductSizeAdapter ProductSizeAdapter { get; set; }

        /// <summary>
        /// Selecting a size is handled by the page-level view model, not the header model. Item
        /// clicks on the nested adapter run SelectProductSizeCommand. The base bindings are applied
        /// first.
        /// </summary>
        public override void Bind(BindingSet<IProductDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ProductSizeAdapter).For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectProductSizeCommand);
        }

        /// <summary>
        /// All header content comes from ProductDetailsHeaderViewModel. The base bindings run
        /// before the view bindings below.
        /// </summary>
        public override void Bind(BindingSet<ProductDetailsHeaderViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(BackgroundImageView)
                .For(v => v.ImagePathBinding())
                .To(vm => vm.BackgroundImageUrl)
                .WithConversion<ProductImageUrlValueConverter>();

            // The tag's visibility, tint and text are bound separately. Visibility and text both
            // come from TagDisplayText, and the tint comes from TagHexColor through
            // TintColorValueConverter.
            bindingSet.Bind(TagTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.TagDisplayText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(TagTextView)
                .For(v => v.SetBackgroundTintColorBinding())
                .To(vm => vm.TagHexColor)
                .WithConversion<TintColorValueConverter>();

            bindingSet.Bind(TagTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.TagDisplayText);

            // Visibility is set at two levels. The container follows HasPriceOrCalories as a
            // whole. Inside it, the price and calories views each follow their own text, so one
            // can show while the other is collapsed.
            bindingSet.Bind(PriceCaloriesContainerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasPriceOrCalories)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(PriceTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ProductPriceText);

            bindingSet.Bind(PriceTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ProductPriceText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(CaloriesTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ProductCaloriesText);

            bindingSet.Bind(CaloriesTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ProductCaloriesText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);

            // The tip title has no text binding, since its text comes from the layout. Its
            // visibility follows TipDescription, the same value that drives the description below,
            // so the title and description show or hide together.
            bindingSet.Bind(TipTitleTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.TipDescription)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(TipDescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.TipDescription);

            bindingSet.Bind(TipDescriptionTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.TipDescription)
                .WithConversion<VisibleGoneValueConverter>();

            // The sizes list is shown only according to HasMultipleSizes. The items binding below
            // is set up whether or not the list is visible.
            bindingSet.Bind(ProductSizesRecyclerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasMultipleSizes)
                .WithConversion<VisibleGoneValueConverter>();

            // ProductSizes supplies the items for the nested adapter attached in the constructor.
            bindingSet.Bind(ProductSizeAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.ProductSizes);
        }
    }
}
