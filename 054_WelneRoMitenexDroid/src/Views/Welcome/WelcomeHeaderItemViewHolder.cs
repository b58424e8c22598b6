/*
 * Renders the header row of the welcome list: a hero image, a welcome title and the sign-in,
 * sign-up, ordering, menu and earn-points controls. The constructor finds the child views and
 * sizes the row before any binding runs. The screen-level Bind overload wires the authorization
 * flag and all click commands to the WelcomeViewModel. The item-level overload fills in the hero
 * image, the title and the start-order label from WelcomeHeaderItemViewModel. CustomizeAppearance
 * switches the row between a signed-in layout and a guest layout.
 */
namespace WelneRo.Mitenex.Droid.Views.Welcome
{
    using Android.Graphics;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using AndroidX.Core.Content;
    using AndroidX.Core.Widget;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Collections;
    using WelneRo.Framework.Views;
    using WelneRo.Mitenex.Droid.Bindings;
    using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
    using System;

    public class WelcomeHeaderItemViewHolder : RecyclerViewBindableItemViewHolder<WelcomeViewModel, WelcomeHeaderItemViewModel>
    {
        /// <summary>
        /// Android returns compound drawables as left, top, right, bottom, so index 3 is the bottom
        /// icon; the menu button's layout must define one, or the tint calls below dereference a
        /// null entry.
        /// </summary>
        private const int BottomIconIndex = 3;
        public WelcomeHeaderItemViewHolder(View itemView, int parentWidth, int parentHeight)
            : base(itemView)
        {
            // The hero image loader is given a full-screen-width query string, so the image it
            // requests matches the row width that the constructor measures against.
            this.HeroImageViewHolder = new CachedImageViewHolder(itemView.FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.heroImageView), SitecoreImageQueryString.GetForFullscreenWidthImage());
            WelcomeTextView = itemView.FindViewById<TextView>(Resource.Id.welcomeTextView);
            StartOrderButton = itemView.FindViewById<Button>(Resource.Id.startOrderButton);
            LoginButton = itemView.FindViewById<Button>(Resource.Id.loginButton);
            SignUpButton = itemView.FindViewById<Button>(Resource.Id.signUpButton);
            ViewMenuButton = itemView.FindViewById<Button>(Resource.Id.viewMenuButton);
            EarnPointsImageView = itemView.FindViewById<ImageView>(Resource.Id.earnPointsImageView);

            // HACK: to get HeroImage height calculated before Bind is executed
            itemView.Measure(View.MeasureSpec.MakeMeasureSpec(parentWidth, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            // The row is first measured at the exact parent width with an unspecified height,
            // which gives the content's natural height. The larger of that and the parent height
            // is kept, so a parent of 1920 and content of 1500 gives 1920, and content of 2200
            // gives 2200, which lets the row scroll.
            itemView.LayoutParameters.Height = Math.Max(parentHeight, itemView.MeasuredHeight);
        }

        private CachedImageViewHolder HeroImageViewHolder { get; set; }
        private TextView WelcomeTextView { get; }
        private Button StartOrderButton { get; }
        private Button LoginButton { get; }
        private Button SignUpButton { get; }
        private Button ViewMenuButton { get; }
        private ImageView EarnPointsImageView { get; }

        /// <summary>
        /// Both branches set the same views, text appearance, line spacing, button visibility, menu
        /// text and colour, bottom-icon tint and earn-points visibility, so repeated calls fully
        /// replace the previous state.
        /// </summary>
        public void CustomizeAppearance(bool isAuthorized)
        {
            var context = ItemView.Context;
            var value = new TypedValue();

            if (isAuthorized)
            {
                TextViewCompat.SetTextAppearance(WelcomeTextView, Resource.Style.WelcomeTextStyleAuthorizeFirstName);
                // The dimension is read as a raw float and used as the line-spacing multiplier
                // with no extra spacing, so the resource must hold a float value.
                context.Resources.GetValue(Resource.Dimension.welcomeTextLineSpacingAuthorizeFirstName, value, true);
                WelcomeTextView.SetLineSpacing(0f, value.Float);
                LoginButton.Visibility = ViewStates.Gone;
                SignUpButton.Visibility = ViewStates.Gone;
                StartOrderButton.Visibility = ViewStates.Visible;
                // Signed-in users see the start-ordering title on the menu button, drawn in the
                // solid brand orange.
                ViewMenuButton.SetText(Resource.String.welcome_startOrderingButtonTitle);
                ViewMenuButton.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.brand_orange)));
                var viewMenuCompoundDrawables = ViewMenuButton.GetCompoundDrawables();
                // The tint matches the text colour so the icon below the label changes together
                // with it.
                viewMenuCompoundDrawables[BottomIconIndex].SetTint(ContextCompat.GetColor(context, Resource.Color.brand_orange));
                EarnPointsImageView.Visibility = ViewStates.Visible;
            }
            else
            {
                TextViewCompat.SetTextAppearance(WelcomeTextView, Resource.Style.WelcomeTextStyleAuthorizeGeneric);
                context.Resources.GetValue(Resource.Dimension.welcomeTextLineSpacingAuthorizeGeneric, value, true);
                WelcomeTextView.SetLineSpacing(0f, value.Float);
                // Guests get the login and sign-up buttons in place of start-order, and the
                // earn-points image is hidden.
                LoginButton.Visibility = ViewStates.Visible;
                SignUpButton.Visibility = ViewStates.Visible;
                StartOrderButton.Visibility = ViewStates.Gone;
                ViewMenuButton.SetText(Resource.String.welcome_viewMenu_title);
                ViewMenuButton.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.brand_orange_gradient_to)));
                var viewMenuCompoundDrawables = ViewMenuButton.GetCompoundDrawables();
                viewMenuCompoundDrawables[BottomIconIndex].SetTint(ContextCompat.GetColor(context, Resource.Color.brand_orange_gradient_to));
                EarnPointsImageView.Visibility = ViewStates.Gone;
            }
        }

        #region RecyclerViewBindableItemViewHolder implementation

        /// <summary>
        /// Bindings here use the screen-level view model, which owns the commands and the
        /// authorization flag.
        /// </summary>
        public override void Bind(BindingSet<WelcomeViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(this)
                      .For(v => v.CustomizeAppearanceBinding())
                      .To(vm => vm.IsAuthorized);

            bindingSet.Bind(StartOrderButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.StartOrderCommand);
            
            bindingSet.Bind(LoginButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToLogInCommand);

            bindingSet.Bind(SignUpButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToSignUpCommand);

            // The menu button runs the same command as the start-order button, so both start an
            // order.
            bindingSet.Bind(ViewMenuButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.StartOrderCommand);
            
            bindingSet.Bind(EarnPointsImageView)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToEarnPointsCommand);
        }

        /// <summary>
        /// Bindings here use the header item's own view model, which supplies the content. The
        /// start-order label comes from this model, while that button's click is bound at screen
        /// level above.
        /// </summary>
        public override void Bind(BindingSet<WelcomeHeaderItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(HeroImageViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.HeroImageViewModel);

            bindingSet.Bind(WelcomeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.WelcomeTitle);

            bindingSet.Bind(StartOrderButton)
                .For(v => v.TextBinding())
                .To(vm => vm.StartOrderButtonText);
        }

        #endregion
    }
}
