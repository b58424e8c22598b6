/*
 * Binds one row of the replacement list to its item view model. The constructor looks up the image
 * and three text views inside the inflated cell once. Bind ties each of them to a property of
 * IngredientReplacementItemViewModel, and the whole row's accessibility description comes from
 * DisplayName. IngredientReplacementRecyclerViewAdapter creates these holders, and the list may
 * reuse one holder for other items.
 */
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientReplacement;

namespace WelneRo.ZalnoRel.Droid.Views.ProductCustomization.IngredientReplacement
{
    /// <summary>
    /// Cell for one choice: its image, name, calories and the user's dietary restrictions it
    /// touches.
    /// </summary>
    public class IngredientReplacementCellViewHolder : RecyclerViewBindableItemViewHolder<object, IngredientReplacementItemViewModel>
    {
        private readonly MvxCachedImageView _image;
        private readonly TextView _name;
        private readonly TextView _calories;
        private readonly TextView _dietaryRestrictions;

        public IngredientReplacementCellViewHolder(View itemView)
            : base(itemView)
        {
            // Looked up once per holder rather than on every bind, so when the list reuses the
            // holder the search is not repeated.
            _image = ItemView.FindViewById<MvxCachedImageView>(Resource.Id.ingredient_replacement_image);
            _name = ItemView.FindViewById<TextView>(Resource.Id.ingredient_replacement_name);
            _calories = ItemView.FindViewById<TextView>(Resource.Id.ingredient_replacement_calories);
            _dietaryRestrictions = ItemView.FindViewById<TextView>(Resource.Id.ingredient_replacement_dietary_restrictions);
        }

        public override void Bind(BindingSet<IngredientReplacementItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Set on the row view itself, so accessibility services get DisplayName for the whole
            // cell instead of each text on its own.
            bindingSet.Bind(ItemView).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.DisplayName);
            bindingSet.Bind(_image).For(v => v.ImagePathBinding()).To(vm => vm.ImagePath);
            bindingSet.Bind(_name).For(v => v.TextBinding()).To(vm => vm.Name);
            // Calories is bound as ready-made text; the cell does no number formatting of its own.
            bindingSet.Bind(_calories).For(v => v.TextBinding()).To(vm => vm.Calories);
            bindingSet.Bind(_dietaryRestrictions).For(v => v.TextBinding()).To(vm => vm.DietaryRestrictions);
        }
    }
}
