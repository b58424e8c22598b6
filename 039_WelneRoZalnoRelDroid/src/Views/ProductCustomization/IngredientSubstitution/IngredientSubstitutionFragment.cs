/*
 * Lists the product's ingredients, with reset and done buttons below the list. OnCreateView
 * inflates the layout, sets the button texts from localized strings, and attaches a vertical
 * layout manager and an IngredientSubstitutionRecyclerViewAdapter to the list. Bind then gives the
 * adapter the view model's Ingredients and sends a tapped row to SelectIngredientCommand. It also
 * ties reset's enabled state and click, and done's click, to the view model. The fields Bind uses
 * are set only in OnCreateView.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientSubstitution;

namespace WelneRo.ZalnoRel.Droid.Views.ProductCustomization.IngredientSubstitution
{
    /// <summary>
    /// The product's ingredients: tapping one opens its replacements, reset brings the original
    /// ingredients back and done hands the swaps to the customization screen.
    /// </summary>
    public class IngredientSubstitutionFragment : BindableFragmentBase<IngredientSubstitutionViewModel>
    {
        private RecyclerView _ingredientsRecyclerView;
        private Button _resetButton;
        private Button _doneButton;

        /// <summary>
        /// Created in OnCreateView and kept so that Bind can give it items and the row-click
        /// command.
        /// </summary>
        private IngredientSubstitutionRecyclerViewAdapter _ingredientsRecyclerViewAdapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Not attached to the container: the fragment returns the view for the host to add.
            var view = inflater.Inflate(Resource.Layout.fragment_ingredient_substitution, container, false);
            _ingredientsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.ingredient_substitution_recycler_view);
            _resetButton = view.FindViewById<Button>(Resource.Id.ingredient_substitution_reset_button);
            _doneButton = view.FindViewById<Button>(Resource.Id.ingredient_substitution_done_button);

            // Both button texts are static, set once here and not bound.
            _resetButton.Text = Strings.ProductCustomization_Reset_Button;
            _doneButton.Text = Strings.ProductCustomization_Done_Button;

            // The list lays out no rows until a layout manager is set.
            _ingredientsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            _ingredientsRecyclerViewAdapter = new IngredientSubstitutionRecyclerViewAdapter(_ingredientsRecyclerView);
            _ingredientsRecyclerView.SetAdapter(_ingredientsRecyclerViewAdapter);

            return view;
        }

        public override void Bind(BindingSet<IngredientSubstitutionViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The rows follow the view model's Ingredients collection, so a row changes when its
            // item's properties change.
            bindingSet.Bind(_ingredientsRecyclerViewAdapter).For(v => v.ItemsBinding()).To(vm => vm.Ingredients);
            bindingSet.Bind(_ingredientsRecyclerViewAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.SelectIngredientCommand);
            // Reset is offered only once an ingredient has been replaced.
            bindingSet.Bind(_resetButton).For(v => v.EnabledBinding()).To(vm => vm.IsAnyReplaced);
            bindingSet.Bind(_resetButton).For(v => v.ClickBinding()).To(vm => vm.ResetIngredientsCommand);
            bindingSet.Bind(_doneButton).For(v => v.ClickBinding()).To(vm => vm.DoneCommand);
        }
    }
}
