/*
 * Fills one reward row in the checkout rewards list. The constructor looks up the row's name,
 * button label, container and image views once. Bind links the name text to the reward item's view
 * model and binds the selection flag to the holder itself. SetIsSelected, the holder's
 * ISelectableItemView member, switches the row between a selected look and an unselected look.
 */
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using FlexiMvvm.Collections;
using Android.Widget;
using Android.Views;
using Android.Content.Res;
using Android.Graphics;
using FFImageLoading.Cross;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout
{
    public class OrderCheckoutRewardItemViewHolder : RecyclerViewBindableItemViewHolder<OrderCheckoutViewModel, RewardItemViewModel>, ISelectableItemView
    {
        readonly TextView _nameTextView;
        readonly TextView _buttonTextView;
        readonly RelativeLayout _containerView;
        readonly MvxCachedImageView _imageView;

        public OrderCheckoutRewardItemViewHolder(View itemView) : base(itemView)
        {
            _nameTextView = ItemView.FindViewById<TextView>(Resource.Id.reward_name_textview);
            _buttonTextView = ItemView.FindViewById<TextView>(Resource.Id.reward_button_textview);
            _containerView = ItemView.FindViewById<RelativeLayout>(Resource.Id.reward_container_view);
            _imageView = ItemView.FindViewById<MvxCachedImageView>(Resource.Id.reward_image_imageview);
        }

        public override void Bind(BindingSet<RewardItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_nameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            // The holder, not a child view, is the binding target, so the selection state restyles
            // the whole row through SetIsSelected.
            bindingSet.Bind(this).For(v => v.IsSelectedBinding()).To(vm => vm.IsSelected);
        }

        public void SetIsSelected(bool isSelected)
        {
            // Colors are read from resources through the item view's context on every call; none
            // are cached in fields.
            var lightWhiteColor = new Color(ItemView.Context.GetColor(Resource.Color.light_white));
            var beigeColor = new Color(ItemView.Context.GetColor(Resource.Color.tea_milk));
            var blackColor = new Color(ItemView.Context.GetColor(Resource.Color.black));

            if (isSelected)
            {
                // When selected, the button offers to discard the reward, and the image is tinted
                // the same light white as the container.
                _buttonTextView.Text = Strings.Reward_Discard_Text;
                _containerView.BackgroundTintList = ColorStateList.ValueOf(lightWhiteColor);
                _imageView.SetColorFilter(new Color(lightWhiteColor));
                _nameTextView.SetTextColor(blackColor);
            }
            else
            {
                _buttonTextView.Text = Strings.Reward_Redeem_Text;
                // Clearing the tint list, rather than setting a color, drops the tint from the
                // container, so the unselected look needs no stored copy of an earlier tint.
                _containerView.BackgroundTintList = null;
                _imageView.SetColorFilter(new Color(beigeColor));
                _nameTextView.SetTextColor(beigeColor);
            }


        }
    }
}
