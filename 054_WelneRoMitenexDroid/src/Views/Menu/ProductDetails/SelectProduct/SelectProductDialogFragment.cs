/*
 * Shows the product selection list inside a flyout dialog that is built in code. NewInstance puts
 * the parameters into the fragment's arguments. OnCreateDialog inflates the content, creates the
 * adapter and attaches it to the list. Bind then connects the adapter's items and taps to the view
 * model. Bind relies on OnCreateDialog having run first, because it binds the adapter that method
 * creates.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views.Dialogs;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.SelectProduct
{
    /// <summary>
    /// Flyout listing the products to choose from, with a cancel row last; a tapped row goes to
    /// SelectItemCommand, which closes the dialog with the result.
    /// </summary>
    [Theme(Desired = "Flyout")]
    public class SelectProductDialogFragment :
        BindableDialogFragmentBase<SelectProductViewModel, SelectProductParameters>
    {
        RecyclerView ProductsRecyclerView { get; set; }

        SelectProductAdapter SelectProductAdapter { get; set; }

        public static SelectProductDialogFragment NewInstance(SelectProductParameters parameters)
        {
            var instance = new SelectProductDialogFragment();

            var arguments = new Bundle();
            // The parameters travel in the argument bundle, which Android keeps with the fragment,
            // so they are still there if the fragment is recreated.
            arguments.PutParameters(parameters);
            instance.Arguments = arguments;

            return instance;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Inflates with the theme resolved for this fragment when there is one; otherwise it
            // uses the activity's inflater as it is.
            View contentView = ThemeManager.TryGetTheme(this, out int themeResId)
                ? Activity!.LayoutInflater!.Inflate(Resource.Layout.dialog_select_product, null, false, themeResId)!
                : Activity!.LayoutInflater!.Inflate(Resource.Layout.dialog_select_product, null)!;

            var dialog = new Flyout1Dialog(Activity!);
            dialog.SetContentView(contentView);

            ProductsRecyclerView = dialog.FindViewById<RecyclerView>(Resource.Id.select_product_recycler_view)!;
            // The adapter receives the dialog's view model as its ItemsContext before it is
            // attached to the list.
            SelectProductAdapter = new SelectProductAdapter(ProductsRecyclerView)
            {
                ItemsContext = ViewModel
            };
            ProductsRecyclerView.SetAdapter(SelectProductAdapter);
            // Without a layout manager the RecyclerView lays out no rows; a vertical linear list
            // is used here.
            ProductsRecyclerView.SetLayoutManager(new LinearLayoutManager(dialog.Context));

            return dialog;
        }

        public override void Bind(BindingSet<SelectProductViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(SelectProductAdapter)
                    .For(v => v.ItemsBinding())
                    .To(vm => vm.Items);

            bindingSet
                .Bind(SelectProductAdapter)
                    .For(v => v.ItemClickedBinding())
                    .To(vm => vm.SelectItemCommand);
        }
    }
}
