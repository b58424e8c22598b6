/*
 * Binds one row of the product's ingredient list to its item view model. The constructor finds the
 * image and four text views in the cell once. Bind ties them to
 * IngredientSubstitutionItemViewModel, and IsReplaced drives two things: the row background,
 * through IngredientReplacementStateValueConverter with the selected-item colour, and whether the
 * replaced-name line is shown. DisplayName becomes the accessibility description of the whole row.
 */
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization;

namespace WelneRo.ZalnoRel.Droid.Views.ProductCustomization.IngredientSubstitution
{
    /// <summary>
    /// Cell for one ingredient: its image, name and calories, and the ingredient it replaced once
    /// swapped.
    /// </summary>
    public class IngredientSubstitutionCellViewHolder : RecyclerViewBindableItemViewHolder<object, IngredientSubstitutionItemViewModel>
    {
        private readonly MvxCachedImageView _image;
        private readonly TextView _name;
        private readonly TextView _calories;
        private readonly TextView _replacedName;
        private readonly TextView _dietaryRestrictions;

        public IngredientSubstitutionCellViewHolder(View itemView)
            : base(itemView)
        {
            // Looked up once per holder, so reuse of the holder for other items costs no new
            // searches.
            _image = ItemView.FindViewById<MvxCachedImageView>(Resource.Id.ingredient_substitution_image);
            _name = ItemView.FindViewById<TextView>(Resource.Id.ingredient_substitution_name);
            _calories = ItemView.FindViewById<TextView>(Resource.Id.ingredient_substitution_calories);
            _replacedName = ItemView.FindViewById<TextView>(Resource.Id.ingredient_substitution_replaced_name);
            _dietaryRestrictions = ItemView.FindViewById<TextView>(Resource.Id.ingredient_substitution_dietary_restrictions);
        }

        public override void Bind(BindingSet<IngredientSubstitutionItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // A swapped row is highlighted; the converter gives no background otherwise.
            bindingSet.Bind(ItemView).For(v => v.SetBackgroundResourceBinding()).To(vm => vm.IsReplaced)
                .WithConversion<IngredientReplacementStateValueConverter>(Resource.Color.pridetecColorSelectedItem);
            // Set on the row view so accessibility services read one name for the whole cell.
            bindingSet.Bind(ItemView).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.DisplayName);
            bindingSet.Bind(_image).For(v => v.ImagePathBinding()).To(vm => vm.ImagePath);
            bindingSet.Bind(_name).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(_calories).For(v => v.TextBinding()).To(vm => vm.Calories);
            // The text is bound even while the line is hidden, so it is already current when
            // IsReplaced turns true.
            bindingSet.Bind(_replacedName).For(v => v.TextBinding()).To(vm => vm.SubstituteIngredientName);
            // The same IsReplaced flag that colours the row also decides, through the converter,
            // whether this line is shown.
            bindingSet.Bind(_replacedName).For(v => v.VisibilityBinding()).To(vm => vm.IsReplaced)
                .WithConversion<VisibleGoneValueConverter>();
            // Dietary restrictions are bound as ready-made text, like the calories.
            bindingSet.Bind(_dietaryRestrictions).For(v => v.TextBinding()).To(vm => vm.DietaryRestrictions);
        }
    }
}
