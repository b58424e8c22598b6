/*
 * A bottom overlay dialog that lists the modifiers available for a swap, grouped into sections.
 * Tapping one runs the view model's SelectModifierCommand. NewInstance packs the
 * ModifierSwapParameters into the fragment's Arguments bundle. OnCreateDialog builds the dialog,
 * the list, its adapter and the activity indicator holder. Bind connects these to the view model,
 * so it depends on OnCreateDialog having assigned them first.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.Containers;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.SwapModifier
{
    public class ProductCustomizationSwapFragment : BindableDialogFragmentBase<ProductCustomizationSwapViewModel, ModifierSwapParameters>
    {
        public static ProductCustomizationSwapFragment NewInstance(ModifierSwapParameters parameters)
        {
            // The parameters travel in the Bundle rather than through a constructor, so Android
            // can rebuild the fragment with the same arguments.
            var b = new Bundle();
            b.PutParameters(parameters);

            return new ProductCustomizationSwapFragment()
            {
                Arguments = b,
            };
        }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
        private RecyclerView ModifiersRecyclerView { get; set; }
        ModifiersSwapRecyclerAdapter SwapModifiersAdapter { get; set; }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {

            // There is no parent yet, so the root is null. The dialog becomes the view's container
            // through SetContentView.
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_infomodifierscustomization, null);
            var dialog = new BottomOverlayDialog(Activity);
            dialog.SetContentView(view);

            // The lookup goes through the dialog and only finds the list after SetContentView
            // above has attached the view.
            ModifiersRecyclerView = dialog.FindViewById<RecyclerView>(Resource.Id.productInfoRecyclerView);

            SwapModifiersAdapter = new ModifiersSwapRecyclerAdapter(ModifiersRecyclerView);

            ModifiersRecyclerView.SetLayoutManager(new LinearLayoutManager(dialog.Context, LinearLayoutManager.Vertical, false));
            ModifiersRecyclerView.SetAdapter(SwapModifiersAdapter);

            // The spinner view comes from the dialog itself, not from the inflated layout.
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);

            return dialog;
        }

        public override void Bind(BindingSet<ProductCustomizationSwapViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);


            // Groups become section headers and their entries become items.
            bindingSet.Bind(SwapModifiersAdapter).For(v => v.GroupedItemsBinding())
                .To((ProductCustomizationSwapViewModel vm) => vm.AvailableModifiers);

            // A tap on an item is passed to SelectModifierCommand.
            bindingSet.Bind(SwapModifiersAdapter).For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectModifierCommand);
        }
    }
}
