/*
 * Holds one row of the replaced-ingredients list that ReplacedIngredientsRecyclerViewAdapter
 * creates. The constructor finds a title TextView and a warning icon in the row. Bind ties the
 * title text to ReplacementTitle and the icon's visibility to HasDietaryRestrictions of the row's
 * IngredientCustomizationItemViewModel.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Ingredients
{
    public class ReplacedIngredientCellViewHolder : RecyclerViewBindableItemViewHolder<object, IngredientCustomizationItemViewModel>
    {
        public ReplacedIngredientCellViewHolder(View itemView)
            : base(itemView)
        {
            _title = ItemView.FindViewById<TextView>(Resource.Id.ingredients_title_with_replacement);
            _warningIcon = ItemView.FindViewById<ImageView>(Resource.Id.ingredient_replacement_warning_icon);
        }

        /// <summary>
        /// These fields are declared after the constructor but are still assigned in it; in C#,
        /// where a field is declared does not affect the constructor's ability to set it.
        /// </summary>
        private ImageView _warningIcon;
        private TextView _title;
        public TextView Title { get; }

        public override void Bind(BindingSet<IngredientCustomizationItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(_title)
                      .For(v => v.TextBinding())
                      .To(vm => vm.ReplacementTitle);

            // VisibleGoneValueConverter turns the HasDietaryRestrictions flag into the icon's
            // visibility.
            bindingSet.Bind(_warningIcon)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.HasDietaryRestrictions)
                      .WithConversion(new VisibleGoneValueConverter());
        }
    }
}
