/*
 * Drives two real Android layouts through their view holders and view models and checks what a
 * user would see and trigger. Each test inflates a screen and binds a holder to a view model whose
 * callback records into a list on the test class. It then pushes data in, reads rows back out of
 * the RecyclerView by adapter position and clicks them. The constructor swaps in the app's own
 * application as Application.Context. Dispose puts the previous context back and clears the
 * current activity, so neither change outlives a single test.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Droid;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductSelector;
using WelneRo.BrilaRex.Droid.Views.ProductDetails.Options;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Options;
using WelneRo.Framework.Core.Services.ComboBundle;
using Plugin.CurrentActivity;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public class ProductAndComboScreensTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the context in
        /// place before the constructor replaces it, and Dispose can restore exactly that one.
        /// </summary>
        private readonly global::Android.Content.Context _previousApplication = Application.Context;

        /// <summary>The app's own ids go first when views are looked up, as on a device running it.</summary>
        public ProductAndComboScreensTests() => Application.Context = new BrilaRexApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);

        public void Dispose()
        {
            Application.Context = _previousApplication;
            // The combo test stores its Activity in the shared CrossCurrentActivity.Current;
            // clearing it keeps that activity from reaching later tests.
            CrossCurrentActivity.Current.Activity = null;
        }

        /// <summary>
        /// Every customization request the options view model raises through Customize; the details
        /// test expects exactly one after a single click.
        /// </summary>
        private readonly List<ItemCustomizationParameters> _customizations = new List<ItemCustomizationParameters>();

        /// <summary>
        /// Products handed to Pick by the product selector, in call order.
        /// </summary>
        private readonly List<ProductItemViewModel> _picked = new List<ProductItemViewModel>();

        private void Customize(ItemCustomizationParameters parameters) => _customizations.Add(parameters);

        /// <summary>
        /// Records synchronously and returns an already completed task, so nothing is left pending
        /// when the test checks _picked right after the click.
        /// </summary>
        private Task Pick(ProductItemViewModel product)
        {
            _picked.Add(product);
            return Task.CompletedTask;
        }

        /// <summary>Customize a product on its details screen: the options section lists the product's
        /// options and unticking one asks for that option to be removed.</summary>
        [Fact]
        public void UntickingAnOptionOnTheDetailsScreenRemovesItFromTheProduct()
        {
            var screen = LayoutInflater.From(new Activity()).Inflate(Resource.Layout.v_product_details_activity, null);
            // The holder is given only the options container found inside the inflated details
            // layout, not the whole screen.
            var holder = new ProductDetailsOptionsViewHolder(screen.FindViewById(Resource.Id.tl_product_details_options));
            var options = new ProductDetailsOptionsViewModel(Customize);
            // Stream handed to the view model in Init; the test drives it by hand with OnNext
            // instead of loading a real product.
            var productChanged = new Subject<CurrentProductCustomizationInfo?>();
            options.Init(productChanged, new List<IDisposable>());
            holder.SetViewModel(options);

            // A single Remove-kind option with id onion and shown name Onion; the assertions
            // expect it as row 0, labelled with Name, initially ticked, and the options container
            // visible.
            productChanged.OnNext(new CurrentProductCustomizationInfo
            {
                Options = { new Modifier("onion") { Name = "Onion", Cost = 0.5, CustomizationActionKind = CustomizationActionKind.Remove } }
            });

            var list = screen.FindViewById<RecyclerView>(Resource.Id.optionsRecyclerView);
            // FindViewHolderForAdapterPosition returns null for rows the RecyclerView has not
            // bound, so this relies on row 0 being laid out once OnNext has delivered the product.
            var option = list.FindViewHolderForAdapterPosition(0).ItemView.FindViewById<CheckBox>(Resource.Id.optionCheckBox);
            Assert.Equal(ViewStates.Visible, screen.FindViewById(Resource.Id.tl_product_details_options).Visibility);
            Assert.Equal("Onion", option.Text);
            Assert.True(option.Checked);

            // Unticking the box; the request expected afterwards carries the option's Id, not its
            // Name, and the Remove action.
            option.PerformClick();

            var customization = Assert.Single(_customizations);
            Assert.Equal("onion", customization.Id);
            Assert.Equal(CustomizationActionKind.Remove, customization.Action);
        }

        /// <summary>Combo wizard: the step's products are listed under their category, tapping one picks it
        /// and the picked one carries the selection mark.</summary>
        [Fact]
        public void TappingAProductInTheComboWizardPicksItAndMarksIt()
        {
            // Registered as CrossCurrentActivity's current activity for this test, and the same
            // activity inflates the layout; Dispose sets the current activity back to null.
            var activity = new Activity();
            CrossCurrentActivity.Current.Activity = activity;
            var screen = LayoutInflater.From(activity).Inflate(Resource.Layout.default_combo_wizard_fragment, null);
            var holder = new ProductSelectorViewHolder(screen.FindViewById(Resource.Id.product_selector));
            var selector = new ProductSelectorViewModel(Pick);
            holder.SetViewModel(selector);

            // A Product item with id fries, name Fries and cost 2.5, nested as the only child of
            // the Sides category item below.
            var fries = new ComboBundleMenuItem("fries", "Fries", null, ComboBundleMenuItemType.Product, null, null, cost: 2.5);
            selector.SetupProducts(new[] { new ComboBundleMenuItem("sides", "Sides", null, ComboBundleMenuItemType.Category, null, null, items: new[] { fries }) });

            var list = screen.FindViewById<RecyclerView>(Resource.Id.products);
            // With one category holding one product, position 0 is the Sides category row and
            // position 1 is the Fries product under it.
            var row = list.FindViewHolderForAdapterPosition(1).ItemView;
            Assert.Equal("Fries", row.FindViewById<TextView>(Resource.Id.name_text_view).Text);
            // Before any selection the mark is Gone, not merely Invisible, so it takes no space in
            // the row.
            Assert.Equal(ViewStates.Gone, row.FindViewById<ImageView>(Resource.Id.selector_image_view).Visibility);

            // The tap only has to report the pick; the mark is shown further down by calling
            // RefreshSelectedProduct with the product's id, not by the tap alone.
            row.PerformClick();
            Assert.Equal("fries", Assert.Single(_picked).Id);

            selector.RefreshSelectedProduct("fries");
            Assert.Equal(ViewStates.Visible, row.FindViewById<ImageView>(Resource.Id.selector_image_view).Visibility);
        }
    }
}
