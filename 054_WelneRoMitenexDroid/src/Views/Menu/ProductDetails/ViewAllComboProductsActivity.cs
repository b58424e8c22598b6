/*
 * Lists the products of one combo group on a screen with a toolbar. OnCreate sets the layout,
 * prepares the toolbar and creates the list adapter. Bind then connects the title, the list items,
 * item taps and the toolbar's Up item to the view model. Bind therefore depends on the views that
 * OnCreate set up.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Mitenex.Droid.Views.Base;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Components.ComboGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails
{
    /// <summary>
    /// Every product of one combo group; a tapped card goes to SelectComboProductItemCommand and the
    /// toolbar's Up item and the device's back to BackCommand, which returns the selection to the product details screen.
    /// </summary>
    [Activity]
    public class ViewAllComboProductsActivity : BindableAppCompatActivityBase<ViewAllComboProductsViewModel, ViewAllComboProductsParameters>
    {
        private TextView TitleTextView { get; set; }
        private ComboProductItemRecyclerAdapter ProductsAdapter { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_view_all_combo_products);

            // Prepares the toolbar with this id. Its home item is the one whose selection Bind
            // routes to BackCommand.
            WelneRo.Framework.Presentation.Views.ActivityExtensions.AdjustToolbar(this, Resource.Id.view_all_combo_products_toolbar);

            TitleTextView = FindViewById<TextView>(Resource.Id.view_all_combo_products_title_text_view);

            var productsRecyclerView = FindViewById<RecyclerView>(Resource.Id.view_all_combo_products_recycler_view);
            ProductsAdapter = new ComboProductItemRecyclerAdapter(productsRecyclerView);
            productsRecyclerView.SetAdapter(ProductsAdapter);
            // A linear layout manager is needed for the RecyclerView to show the rows as a
            // vertical list.
            productsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
        }

        public override void Bind(BindingSet<ViewAllComboProductsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // Android.Resource.Id.Home is the id Android gives the toolbar's Up item, so tapping
            // it runs BackCommand.
            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.BackCommand);
            bindingSet.Bind(ProductsAdapter).For(v => v.ItemsBinding()).To(vm => vm.ProductItems);
            bindingSet.Bind(ProductsAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.SelectComboProductItemCommand);
        }

        /// <summary>The device's back returns the selection as the toolbar's Up does.</summary>
        public override void OnBackPressed()
        {
            // base.OnBackPressed is not called, so leaving the screen is left to BackCommand. If
            // there is no view model or command, the press does nothing.
            ViewModel?.BackCommand?.Execute();
        }
    }
}
