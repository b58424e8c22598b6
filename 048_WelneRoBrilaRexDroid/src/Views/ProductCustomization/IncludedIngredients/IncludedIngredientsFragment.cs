/*
 * Shows the included ingredients in a BottomOverlayDialog. NewInstance stores the parameters in
 * the fragment's argument bundle. OnCreateDialog builds the view, the RecyclerView with its
 * adapter, and the activity indicator holder. Bind then connects the adapter's items and the
 * indicator to the view model, so it depends on OnCreateDialog having run first to create the
 * adapter and holder it uses.
 */
using System.Net.Http;
using System.Reactive.Disposables;
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.Containers;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationIncludedIngredients;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.IncludedIngredients
{
    public class IncludedIngredientsFragment : BindableDialogFragmentBase<IncludedIngredientsViewModel, IncludedIngredientsParameters>
    {
        private RecyclerView IncludedIngredientsRecyclerView { get; set; }
        private IncludedIngredientAdapter IncludedIngredientsAdapter { get; set; }

        public ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; private set; }

        public static IncludedIngredientsFragment NewInstance(IncludedIngredientsParameters parameters)
        {
            var fragment = new IncludedIngredientsFragment();
            var bundle = new Bundle();
            // Parameters go through the Arguments bundle rather than a constructor, so Android can
            // recreate the fragment with them.
            bundle.PutParameters(parameters);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var layoutInflater = Activity.LayoutInflater;
            var view = layoutInflater.Inflate(2131493046, null);
            
            var dialog = new BottomOverlayDialog(Activity);
            dialog.SetContentView(view);
            dialog.NestedScrollViewEnabled = false;

            IncludedIngredientsRecyclerView = view.FindViewById<RecyclerView>(2131297387);
            IncludedIngredientsAdapter = new IncludedIngredientAdapter(IncludedIngredientsRecyclerView)
            {
                ItemsContext = ViewModel
            };
            IncludedIngredientsRecyclerView.SetAdapter(IncludedIngredientsAdapter);
    
            IncludedIngredientsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            // The holder wraps the dialog's own activity indicator view. Bind later supplies it
            // with ActivityIndicatorViewModel.
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);
                
            return dialog;
        }
        
        public override void Bind(BindingSet<IncludedIngredientsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Change notifications from IncludedIngredients reach the adapter's reload methods,
            // which drop them once the RecyclerView's handle is gone.
            bindingSet.Bind(IncludedIngredientsAdapter).For(v => v.ItemsBinding()).To(vm => vm.IncludedIngredients);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
