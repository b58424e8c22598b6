/*
 * Shows one product's details screen by inflating its layout, caching its child views and binding
 * them to the properties and commands of a ProductDetailsViewModel. NewInstance stores the
 * parameters in the fragment's Arguments. OnCreateView then looks up every view, builds the list
 * adapters and subscribes to the view model's failed-apply interaction. Bind reads the fields that
 * OnCreateView assigned, so it relies on running after it. The favorite menu item is shared state:
 * it is created in OnCreateOptionsMenu and updated from the bound IsFavorite and title setters,
 * which do nothing until that menu exists.
 */
using System;
using System.Linq.Expressions;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Cross;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Application.Domain.NutritionFacts;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails.Boosts;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails.Ingredients;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails.NutritionFacts;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation;
using WelneRo.ZalnoRel.Presentation.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails
{
    /// <summary>
    /// The first generic argument is the view model that the bindings target, and the second is the
    /// parameter type that NewInstance packs into the Arguments bundle.
    /// </summary>
    public class ProductDetailsFragment
        : BindableFragmentBase<ProductDetailsViewModel, ProductDetailsParameters>
    {
        /// <summary>
        /// Views found once in OnCreateView and reused by Bind and the handlers; they stay null
        /// until OnCreateView has run.
        /// </summary>
        private MvxCachedImageView _productCachedImageView;
        private ViewGroup _productDetailsContainer;
        private TextView _titleTextView;
        private TextView _caloriesTextView;
        private TextView _costTextView;
        private ImageView _allergenIcon;
        private TextView _allergenTitle;
        private RecyclerView _productSizesRecyclerView;
        private ViewGroup _descriptionContainerView;
        private TextView _descriptionHeaderTextView;
        private TextView _descriptionTextView;
        private RecyclerView _boostsRecyclerView;
        private LoadingLayoutView _loadingView;
        private ScrollView _mainScrollView;
        private ProductSizeRecyclerViewAdapter _productSizeItemsRecyclerViewAdapter;
        private Button _applyProductButton;
        private BoostCategoriesRecyclerViewAdapter _productAdditionItemsRecyclerViewAdapter;
        private RelativeLayout _productDetailsEmptystateContainer;
        private IngredientsView _productIngredientsContainer;
        /// <summary>
        /// Assigned only in OnCreateOptionsMenu, so every use of it goes through a null-conditional
        /// call.
        /// </summary>
        private IMenuItem _favoriteMenuItem;
        private NutritionFactsView _nutritionFactsView;

        /// <summary>
        /// The parameters travel in the Arguments bundle rather than a constructor, so Android can
        /// still supply them when it recreates the fragment.
        /// </summary>
        public static ProductDetailsFragment NewInstance(ProductDetailsParameters parameters)
        {
            var fragment = new ProductDetailsFragment();
            var bundle = new Bundle();

            bundle.PutParameters(parameters);

            fragment.Arguments = bundle;

            return fragment;
        }

        public override View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {
            // create view for our fragment
            var view = inflater.Inflate(Resource.Layout.ProductDetailsFragment,
                container,
                false);

            // set up our cached views
            var loadingViewContainer = view.FindViewById<FrameLayout>(Resource.Id.ProductDetailsFragment_Loading);
            // The frame is wrapped so that the loading state can be bound through IsLoadingBinding
            // later.
            _loadingView = new LoadingLayoutView(loadingViewContainer);

            _mainScrollView = view.FindViewById<ScrollView>(Resource.Id.ProductDetailsFragment_MainScrollView);

            // SetMvxCachedImageViewStyle returns the view it styles, which lets the lookup, the
            // styling and the assignment happen in one statement.
            _productCachedImageView = view.FindViewById<MvxCachedImageView>(Resource.Id.ProductDetailsFragment_ProductImage)
                .SetMvxCachedImageViewStyle();
            _productCachedImageView.SetScaleType(ImageView.ScaleType.CenterCrop);

            _productDetailsContainer = view.FindViewById<RelativeLayout>(Resource.Id.ProductDetailsFragment_ProductDetailsContainer);

            _titleTextView = view.FindViewById<TextView>(Resource.Id.ProductDetailsFragment_ProductTitle);

            _caloriesTextView = view.FindViewById<TextView>(Resource.Id.ProductDetailsFragment_ProductCalories);

            _costTextView = view.FindViewById<TextView>(Resource.Id.ProductDetailsFragment_ProductCost);

            _allergenIcon = view.FindViewById<ImageView>(Resource.Id.ProductDetailsFragment_ProductAllergensIcon);
            // The icon starts Invisible, not Gone, so it keeps its layout space until the allergen
            // binding decides whether to show it.
            _allergenIcon.Visibility = ViewStates.Invisible;

            _allergenTitle = view.FindViewById<TextView>(Resource.Id.ProductDetailsFragment_ProductAllergensTextView);

            _applyProductButton = view.FindViewById<Button>(Resource.Id.ProductDetailsFragment_ApplyProductButton);

            _productSizesRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.ProductDetailsFragment_ProductSizesRecyclerView);

            _boostsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.ProductDetailsFragment_AdditionsRecyclerView);

            _productIngredientsContainer = view.FindViewById<IngredientsView>(Resource.Id.ProductDetailsFragment_ProductIngredientsContainerView);
            _nutritionFactsView = view.FindViewById<NutritionFactsView>(Resource.Id.ProductDetailsFragment_NutritionFactsContainerView);

            _productDetailsEmptystateContainer = view.FindViewById<RelativeLayout>(Resource.Id.ProductDetailsFragment_ProductDetailsEmptystateContainer);

            // The adapter is given the recycler view it serves; the horizontal manager lays the
            // sizes out side by side.
            _productSizeItemsRecyclerViewAdapter = new ProductSizeRecyclerViewAdapter(_productSizesRecyclerView);
            _productSizesRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
            _productSizesRecyclerView.SetAdapter(_productSizeItemsRecyclerViewAdapter);

            _descriptionContainerView = view.FindViewById<ViewGroup>(Resource.Id.ProductDetailsFragment_DescriptionContainer).NotNull();
            _descriptionHeaderTextView = view.FindViewById<TextView>(Resource.Id.ProductDetailsFragment_DescriptionHeaderTextView).NotNull();
            // This header is set once from the shared string resources and has no binding.
            _descriptionHeaderTextView.Text = Strings.ProductDetails_Description_Header;
            _descriptionTextView = view.FindViewById<TextView>(Resource.Id.ProductDetailsFragment_DescriptionTextView).NotNull();

            // Unlike the sizes adapter, this adapter also receives the view model itself, so
            // ViewModel must already be non-null here, as the subscription below also requires.
            _productAdditionItemsRecyclerViewAdapter = new BoostCategoriesRecyclerViewAdapter(ViewModel, _boostsRecyclerView);
            _boostsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            _boostsRecyclerView.SetAdapter(_productAdditionItemsRecyclerViewAdapter);
            // With nested scrolling off, this list does not scroll on its own inside a scrolling
            // parent.
            _boostsRecyclerView.NestedScrollingEnabled = false;

            // sub to any weak events from our view model
            ViewModel.ApplyProductFailedInteraction.RequestedWeakSubscribe(HandleApplyProductFailedInteraction);

            // The main scroll view is passed to the base class helper so that scrolling and the
            // toolbar can be coordinated.
            SetupScrollViewToolbarCoordination(_mainScrollView);

            return view;
        }

        public override void Bind(BindingSet<ProductDetailsViewModel> bindingSet)
        {
            // The base bindings are registered first, and this fragment's bindings are added to
            // the same set.
            base.Bind(bindingSet);

            // bind our fragments cached views
            bindingSet
                .Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            // InvertValueConverter flips IsLoading, so the button is disabled while loading:
            // IsLoading true gives Enabled false.
            bindingSet
               .Bind(_applyProductButton)
               .For(v => v.EnabledBinding())
               .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
               .WithConversion<InvertValueConverter>();

            // The image path is bound with IsFullWidth set, matching the CenterCrop scale type set
            // in OnCreateView.
            bindingSet
                .Bind(_productCachedImageView)
                .For(v => v.ImagePathWithParamsBinding(new ImageBindingParams
                {
                    IsFullWidth = true
                }))
                .To(vm => vm.ImageUrl);

            // Screen readers get one combined description for the whole details block, taken from
            // DetailsDescription.
            bindingSet
                .Bind(_productDetailsContainer)
                .For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.DetailsDescription);


            bindingSet
                .Bind(_titleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet
                .Bind(_caloriesTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Calories);

            // When HasCalories is false the calories text is Gone, so it takes no space.
            bindingSet
                .Bind(_caloriesTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasCalories)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_costTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Cost);

            bindingSet
                .Bind(_allergenTitle)
                .For(v => v.TextBinding())
                .To(vm => vm.Allergens);

            // InvertVisibleInvisibleValueConverter turns WithoutAllergens true into Invisible and
            // false into Visible, so the icon keeps its space in either case.
            bindingSet
                .Bind(_allergenIcon)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.WithoutAllergens)
                .WithConversion<InvertVisibleInvisibleValueConverter>();

            // The container's visibility comes from the same Description string that fills the
            // text below, through StringToGoneValueConverter, so the header and the text show or
            // hide together.
            bindingSet
                .Bind(_descriptionContainerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.Description)
                .WithConversion<StringToGoneValueConverter>();

            bindingSet
                .Bind(_descriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);

            // The apply button gets four bindings: its click runs ApplyProductCommand, its label
            // comes from DisplayMode, its accessibility text from ApplyButtonDescription and its
            // visibility from ProductNotFound.
            bindingSet
                .Bind(_applyProductButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ApplyProductCommand);

            bindingSet
                .Bind(_applyProductButton)
                .For(v => v.TextBinding())
                .To(vm => vm.DisplayMode)
                .WithConversion<ProductDetailsDisplayModeValueConverter>();

            bindingSet
                .Bind(_applyProductButton)
                .For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.ApplyButtonDescription);

            // The converter inverts the flag: with ProductNotFound true the button is Gone, while
            // the empty-state container bound further down becomes Visible, so the two never show
            // at the same time.
            bindingSet
                .Bind(_applyProductButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ProductNotFound)
                .WithConversion<InvertVisibleGoneValueConverter>();

            bindingSet
                .Bind(_productSizeItemsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.ProductSizeItems);

            // A tap on a size item runs SetSelectedProductSizeCommand, which is how the selected
            // size reaches the view model.
            bindingSet
                .Bind(_productSizeItemsRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SetSelectedProductSizeCommand);

            bindingSet
                .Bind(_productAdditionItemsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.AdditionCategories);

            // When size selection is not available, the whole sizes list collapses to Gone.
            bindingSet
                .Bind(_productSizesRecyclerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsProductSizeSelectionAvailable)
                .WithConversion<VisibleGoneValueConverter>();

            // This binds to the fragment itself, and the binding writes the favorite state into
            // the write-only IsFavorite property below, which swaps the menu icon.
            bindingSet
                .Bind(this)
                .For(v => v.IsFavoriteBinding())
                .To(vm => vm.IsFavorite);

            // Whether the options menu is shown follows IsFavoritingAvailable.
            bindingSet
                .Bind(this)
                .For(v => v.HasOptionMenuBinding())
                .To(vm => vm.IsFavoritingAvailable);

            bindingSet
                .Bind(_nutritionFactsView)
                .For(v => v.SetDataBinding())
                .To(vm => vm.NutritionFacts);

            bindingSet
                .Bind(_nutritionFactsView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.HasNutritionalFacts)
                .WithConversion<VisibleGoneValueConverter>();

            // The ingredients view exposes its inner adapters, buttons and containers, and the
            // bindings from here on target those parts directly.
            bindingSet
                .Bind(_productIngredientsContainer.IngredientsRecyclerAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.IngredientsList);

            bindingSet
                .Bind(_productIngredientsContainer.ReplacementsRecyclerAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.IngredientCustomizationsList);

            bindingSet
                .Bind(_productIngredientsContainer.CustomizeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.CustomizeProductCommand);

            bindingSet
                .Bind(_productIngredientsContainer.CustomizeButton)
                .For(v => v.TextBinding())
                .To(vm => vm.CustomizeProductButtonText);

            bindingSet
                .Bind(_productIngredientsContainer.IngredientsContainer)
                .For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.IngredientsDescription);

            bindingSet
                .Bind(_productIngredientsContainer.ReplacementsContainer)
                .For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.ReplacedIngredientsDescription);

            bindingSet
                .Bind(_productIngredientsContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsIngredientsAvailable)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_productIngredientsContainer.CustomizeButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsProductCustomizationAvailable)
                .WithConversion<VisibleGoneValueConverter>();

            // The customization header and the replacements list below both follow
            // IsProductCustomized, so they appear and disappear together.
            bindingSet
                .Bind(_productIngredientsContainer.CustomizationHeaderTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsProductCustomized)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_productIngredientsContainer.ReplacementsRecyclerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsProductCustomized)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_productDetailsEmptystateContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ProductNotFound)
                .WithConversion<VisibleGoneValueConverter>();

            // The title goes through SetFavoriteMenuItemTitle; any value that arrives before the
            // menu exists is dropped.
            bindingSet
                .Bind(this)
                .For(v => v.SetFavoriteMenuItemTitleBinding())
                .To(vm => vm.IsFavoriteDescription);

            bindingSet
                .Bind(_productIngredientsContainer.DietaryHighlightsTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.DietaryHighlights);

            // As with the description, the same DietaryHighlights string drives both the text and,
            // through StringToGoneValueConverter, the visibility.
            bindingSet
                .Bind(_productIngredientsContainer.DietaryHighlightsTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.DietaryHighlights)
                .WithConversion<StringToGoneValueConverter>();
        }

        /// <summary>
        /// The Context check is needed because ContextCompat.GetDrawable takes a context, and a
        /// detached fragment has none; true selects MenuFavorited and false selects MenuFavorite.
        /// </summary>
        public bool IsFavorite
        {
            set
            {
                if (Context != null)
                {
                    _favoriteMenuItem?.SetIcon(ContextCompat.GetDrawable(Context, value ? Resource.Drawable.MenuFavorited : Resource.Drawable.MenuFavorite));
                }
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            // The item is taken by position 0 of the inflated Favorite menu, so it depends on the
            // favorite item coming first in that menu resource.
            inflater.Inflate(Resource.Menu.Favorite, menu);
            _favoriteMenuItem = menu.GetItem(0);
            // The current state is applied again here because earlier IsFavorite updates were
            // dropped while _favoriteMenuItem was still null; with no view model the icon falls
            // back to false.
            IsFavorite = ViewModel?.IsFavorite ?? false;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the SaveItemMenu item toggles the favorite, and the base result is still
            // returned for every item.
            if (item.ItemId == Resource.Id.SaveItemMenu)
            {
                ViewModel.ToggleFavoriteCommand.Execute();
            }

            return base.OnOptionsItemSelected(item);
        }

        public void SetFavoriteMenuItemTitle(string title) => _favoriteMenuItem?.SetTitle(title);

        private void HandleApplyProductFailedInteraction(object sender, EventArgs e)
        {
            // Scrolls the main scroll view to the first visible view that fails validation,
            // passing an offset of -300.
            _mainScrollView.ScrollToFirstInvalidVisibleValidationView(-300);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // The command runs after the base teardown; with no view model the null-conditional
            // call does nothing.
            ViewModel?.CancelAutomaticNavigationCommand.Execute();
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, after the base call, passing "productDetails" and null.
            BritefenHelper.Engage("productDetails", null);
        }
    }
}
