/*
 * Shows the ingredient being replaced above a list of choices that can take its place.
 * OnCreateView inflates the layout and finds the substitute's image, name and calories, the cancel
 * button and the recycler view. It then attaches a vertical LinearLayoutManager and an
 * IngredientReplacementRecyclerViewAdapter to the list. Bind feeds the header views from the view
 * model's SubstituteIngredient properties and gives the list its Ingredients. A tapped row goes to
 * ReplaceIngredientCommand and the cancel button to CancelReplacementCommand. Every field Bind
 * uses is set in OnCreateView, so the view must exist before binding.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientReplacement;

namespace WelneRo.ZalnoRel.Droid.Views.ProductCustomization.IngredientReplacement
{
    /// <summary>
    /// The ingredient being replaced and what it can be replaced by: tapping a choice swaps it in,
    /// cancel goes back to the ingredients unchanged.
    /// </summary>
    public class IngredientReplacementFragment : BindableFragmentBase<IngredientReplacementViewModel>
    {
        private MvxCachedImageView _substituteImage;
        private TextView _substituteName;
        private TextView _substituteCalories;
        private ImageButton _cancelButton;
        private RecyclerView _replacementsRecyclerView;

        /// <summary>
        /// Created in OnCreateView and kept so that Bind can give it both the items and the click
        /// command.
        /// </summary>
        private IngredientReplacementRecyclerViewAdapter _replacementsRecyclerViewAdapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Not attached to the container, because the fragment returns this view and the host
            // adds it; attaching here as well would give the view two parents.
            var view = inflater.Inflate(Resource.Layout.fragment_ingredient_replacement, container, false);
            _substituteImage = view.FindViewById<MvxCachedImageView>(Resource.Id.ingredient_replacement_substitute_image);
            _substituteName = view.FindViewById<TextView>(Resource.Id.ingredient_replacement_substitute_name);
            _substituteCalories = view.FindViewById<TextView>(Resource.Id.ingredient_replacement_substitute_calories);
            _cancelButton = view.FindViewById<ImageButton>(Resource.Id.ingredient_replacement_cancel_button);
            _replacementsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.ingredient_replacement_choices_recycler_view);

            // A RecyclerView lays out no rows until it has a layout manager; this one stacks the
            // choices vertically.
            _replacementsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            _replacementsRecyclerViewAdapter = new IngredientReplacementRecyclerViewAdapter(_replacementsRecyclerView);
            // The adapter is given the same RecyclerView it is attached to.
            _replacementsRecyclerView.SetAdapter(_replacementsRecyclerViewAdapter);

            return view;
        }

        public override void Bind(BindingSet<IngredientReplacementViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_substituteImage).For(v => v.ImagePathBinding()).To(vm => vm.SubstituteIngredientImage);
            bindingSet.Bind(_substituteName).For(v => v.TextBinding()).To(vm => vm.SubstituteIngredientName);
            bindingSet.Bind(_substituteCalories).For(v => v.TextBinding()).To(vm => vm.SubstituteIngredientCalories);
            // As an image button it shows no text, so its accessibility description comes from the
            // substitute's display name.
            bindingSet.Bind(_cancelButton).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.SubstituteIngredientNameDisplayName);
            bindingSet.Bind(_cancelButton).For(v => v.ClickBinding()).To(vm => vm.CancelReplacementCommand);
            // The adapter's rows follow the view model's Ingredients collection, not a copy made
            // here.
            bindingSet.Bind(_replacementsRecyclerViewAdapter).For(v => v.ItemsBinding()).To(vm => vm.Ingredients);
            bindingSet.Bind(_replacementsRecyclerViewAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.ReplaceIngredientCommand);
        }
    }
}
