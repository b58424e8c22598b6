/*
 * Shows a bottom overlay dialog where the user picks a size for a modifier. NewInstance stores the
 * parameters in the fragment's Arguments bundle. OnCreateDialog builds the dialog, the horizontal
 * size list and the activity indicator holder, and Bind then links these objects to the view
 * model. Because of this, OnCreateDialog must run before Bind, or the adapter and indicator holder
 * are still null. Item taps go to SelectSizeCommand, and a cancelled dialog runs CancelCommand.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.View;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common;
using WelneRo.BrilaRex.Droid.Views.Shared.Containers;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize;
using WelneRo.BrilaRex.Droid.Bindings;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.SelectSize
{
    /// <summary>
    /// Dialog fragment to select the size of a modifier
    /// </summary>
    public class ProductCustomizationSizeSelectionFragment : BindableDialogFragmentBase<ProductCustomizationSizeSelectionViewModel, ModifierSizeSelectionParameters>
    {
        /// <summary>
        /// Set in OnCreateDialog and bound to the view model's ActivityIndicatorViewModel in Bind.
        /// </summary>
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        private RecyclerView ModifiersRecyclerView { get; set; }

        /// <summary>
        /// Created in OnCreateDialog and used in Bind for both the item list and the item-click
        /// command.
        /// </summary>
        private ModifiersSizeRecyclerAdapter ModifierSizesAdapter { get; set; }

        /// <summary>
        /// Creates a new instance of the size selection fragment given the correct parameters
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static ProductCustomizationSizeSelectionFragment NewInstance(ModifierSizeSelectionParameters parameters)
        {
            // The parameters travel in Arguments rather than a constructor, so they stay attached
            // to the fragment instance through Android's Arguments bundle.
            var bundle = new Bundle();
            bundle.PutParameters(parameters);
            var fragment = new ProductCustomizationSizeSelectionFragment
            {
                Arguments = bundle
            };
            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // No parent is passed because the view becomes the dialog's content. Any layout params
            // in the layout's root element are therefore not applied at inflation.
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_fragment_select_modifiers_size, null);

            var dialog = new BottomOverlayDialog(Activity);

            dialog.SetContentView(view);

            // FindViewById is called on the dialog, so this lookup depends on SetContentView
            // having run on the line above.
            ModifiersRecyclerView = dialog.FindViewById<RecyclerView>(Resource.Id.ModifiersRecyclerView);
            ModifierSizesAdapter = new ModifiersSizeRecyclerAdapter(ModifiersRecyclerView);

            // The sizes scroll horizontally in their normal order, because the last argument is
            // false and the layout is not reversed.
            ModifiersRecyclerView.SetLayoutManager(
                new LinearLayoutManager(dialog.Context, LinearLayoutManager.Horizontal, false));

            ModifiersRecyclerView.SetAdapter(ModifierSizesAdapter);

            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);

            return dialog;
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            // The null-conditional call skips the command if the view model did not set it. The
            // base cancel handling then runs in every case.
            ViewModel.CancelCommand?.Execute();
            base.OnCancel(dialog);
        }

        /// <summary>
        /// This handles all of the bindings between the Owner and the target View
        /// </summary>
        /// <param name="bindingSet"></param>
        public override void Bind(BindingSet<ProductCustomizationSizeSelectionViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(ActivityIndicatorViewHolder)
                .For<IViewHolder<ActivityIndicatorViewModel>, ActivityIndicatorViewModel>(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            // The adapter's items follow AvailableSizes. A tap on a cell runs SelectSizeCommand
            // through the binding below.
            bindingSet
                .Bind(ModifierSizesAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.AvailableSizes);

            bindingSet
                .Bind(ModifierSizesAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectSizeCommand);
        }
    }
}
