/*
 * Holds a plain row of the nutrition facts list, showing an item's name, mass and percent from a
 * NutritionalFactsItem. The constructor makes the row non-interactive, and the three TextViews are
 * looked up lazily on first use. Bind ties each TextView to its value and sets the row's
 * accessibility description to DisplayName.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Application.Domain.NutritionFacts;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.NutritionFacts
{
    public class NutritionFactsPlainItemCellViewHolder : RecyclerViewBindableItemViewHolder<object, NutritionalFactsItem>
    {
        private TextView _name;
        private TextView _mass;
        private TextView _percent;

        public NutritionFactsPlainItemCellViewHolder(View itemView)
            : base(itemView)
        {
            // The row is made not clickable, not long-clickable and disabled, so touches on it
            // have no effect.
            itemView.Clickable = false;
            itemView.LongClickable = false;
            itemView.Enabled = false;
        }

        /// <summary>
        /// Each property calls FindViewById only on first access and caches the result in its
        /// field, so the first Bind performs the lookups.
        /// </summary>
        private TextView Name => _name ?? (_name = ItemView.FindViewById<TextView>(Resource.Id.nutrition_facts_item_name));
        private TextView Mass => _mass ?? (_mass = ItemView.FindViewById<TextView>(Resource.Id.nutrition_facts_item_mass));
        private TextView Percent => _percent ?? (_percent = ItemView.FindViewById<TextView>(Resource.Id.nutrition_facts_item_percent));

        public override void Bind(BindingSet<NutritionalFactsItem> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.BindDefault(Name)
                      .To(vm => vm.Name);

            bindingSet.BindDefault(Mass)
                      .To(vm => vm.Mass);

            bindingSet.BindDefault(Percent)
                      .To(vm => vm.Percent);

            // The description is set on the whole ItemView, so accessibility services get
            // DisplayName as the row's description.
            bindingSet.Bind(ItemView)
                      .For(v => v.AccessibilityContentDescriptionBinding())
                      .To(vm => vm.DisplayName);
        }
    }
}
