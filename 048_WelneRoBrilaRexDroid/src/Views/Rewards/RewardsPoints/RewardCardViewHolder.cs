/*
 * Binds a RewardCardView to a RewardCardViewModel. The image, points, name, description and lock
 * message come from view model properties. The lock state drives an overlay and the accessibility
 * of both redeem buttons, and clicks go to three commands. The holder receives the card view
 * already built, so every control is reached through View instead of being looked up by id.
 */
using System.Linq.Expressions;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Droid.ValueConverters;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    public class RewardCardViewHolder : ViewHolderBase<RewardCardView, RewardCardViewModel>
    {
        public RewardCardViewHolder(RewardCardView itemView) : base(itemView)
        {
        }

        public override void Bind(BindingSet<RewardCardViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(View.RewardImageView)
                .For(v => v.ImagePathBinding())
                .To(vm => vm.ImageUrl);

            bindingSet
                .Bind(View.AmountPointsTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AmountPointsDisplayName);

            bindingSet
                .Bind(View.NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet
                .Bind(View.DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);

            // IsLocked sets the overlay's visibility through VisibleGoneValueConverter, so locking
            // or unlocking a card changes only this view.
            bindingSet
                .Bind(View.DisablingView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsLocked)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(View.LockMessageTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.UnlockMessage);

            // A tap anywhere on the card opens more details. The two redeem buttons below it carry
            // their own commands.
            bindingSet
                .Bind(View)
                .For(v => v.ClickBinding())
                .To(vm => vm.MoreDetailsCommand);

            bindingSet
                .Bind(View.RedeemInStoreButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.RedeemInStoreCommand);

            bindingSet
                .Bind(View.RedeemInAppButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.RedeemInAppCommand);
            
            // The card's accessibility description is read through the nested
            // AccessibilityDecorator path, not from a property on the card view model itself.
            bindingSet
                .Bind(View)
                .For(v => v.SetAccessibilityBinding())
                .To(vm => vm.AccessibilityDecorator.ContentAccessibilityDescriptor);

            // Both redeem buttons take their accessibility importance from the same IsLocked value
            // through the inverted converter, so screen readers treat the buttons in step with the
            // lock overlay.
            bindingSet
                .Bind(View.RedeemInStoreButton)
                .For(v => v.AccessibilityImportantBinding())
                .To(vm => vm.IsLocked)
                .WithConversion<InvertedAccessibilityYesHideWithDescendantsConverter>();
            
            bindingSet
                .Bind(View.RedeemInAppButton)
                .For(v => v.AccessibilityImportantBinding())
                .To(vm => vm.IsLocked)
                .WithConversion<InvertedAccessibilityYesHideWithDescendantsConverter>();
        }
    }
}
