/*
 * Binds one tip choice in the add-tip list: its title goes to the text view, and its IsSelected
 * flag drives SetSelectedState, which swaps the round background drawable and the text colour
 * between selected and unselected looks. Both child views are looked up once in the constructor
 * and reused on every rebind.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;
using AndroidX.Core.Content.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Order.Tip
{
    public class AddTipItemViewHolder : RecyclerViewBindableItemViewHolder<AddTipView, TipItemViewModel>
    {
        private TextView _valueTextView;
        private ImageView _backgroundImageView;

        public AddTipItemViewHolder(View itemView) : base(itemView)
        {
            _valueTextView = itemView.FindViewById<TextView>(Resource.Id.textTipValue);
            _backgroundImageView = itemView.FindViewById<ImageView>(Resource.Id.imageViewBackground);
        }

        public override void Bind(BindingSet<TipItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_valueTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(this).For(v => v.SetSelectedStateBinding()).To(vm => vm.IsSelected);
        }

        public void SetSelectedState(bool selected)
        {
            var backgroundImageResource = selected ? Resource.Drawable.ChoosingTipRoundIcon : Resource.Drawable.TipRoundIcon;
            var color = selected ? Resource.Color.OrderType_Text_Selected : Resource.Color.OrderType_Text_NotSelected;

            // ResourcesCompat resolves the colour without a theme (null), and the returned int is
            // wrapped as a Color for SetTextColor.
            var newColor = new Color(ResourcesCompat.GetColor(ItemView.Context.Resources, color, null));

            _valueTextView.SetTextColor(newColor);
            _backgroundImageView.SetImageResource(backgroundImageResource);
        }
    }
}
