/*
 * View holder for the product details header. The constructor finds every header view once. Bind
 * then ties the text, the description's hyperlink, the favourite button and the sign-in prompt to
 * ProductDetailsHeaderViewModel. The favourite button and the unauthorized block are shown or
 * hidden by boolean flags through the visible/gone converter, so hidden views take no space.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Header;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Header
{
    /// <summary>
    /// Product name, cost, calories and description, with the sign-in prompt shown instead of
    /// ordering when the product requires an account.
    /// </summary>
    public class ProductDetailsHeaderViewHolder : ViewHolderBase<View, ProductDetailsHeaderViewModel>
    {
        /// <summary>
        /// Only view lookups happen here; all of the holder's state comes from the view model in
        /// Bind.
        /// </summary>
        public ProductDetailsHeaderViewHolder(Activity activity, View view) : base(view)
        {
            NameTextView = view.FindViewById<TextView>(Resource.Id.productDetailsNameTextView);
            CostTextView = view.FindViewById<TextView>(Resource.Id.productDetailsCostTextView);
            CaloriesTextView = view.FindViewById<TextView>(Resource.Id.productDetailsCaloriesTextView);
            DescriptionTextView = view.FindViewById<TextView>(Resource.Id.productDetailsDescriptionTextView);
            FavoriteButton = view.FindViewById<ImageButton>(Resource.Id.productDetailsFavoriteButton);
            UnauthorizedView = view.FindViewById(Resource.Id.productDetailsUnauthorizedView);
            UnauthorizedDescriptionTextView = view.FindViewById<TextView>(Resource.Id.productDetailsUnauthorizedDescriptionTextView);
            SignInButton = view.FindViewById<Button>(Resource.Id.productDetailsSignInButton);
            CreateAccountButton = view.FindViewById<Button>(Resource.Id.productDetailsCreateAccountButton);
        }

        private TextView NameTextView { get; }
        private TextView CostTextView { get; }
        private TextView CaloriesTextView { get; }
        private TextView DescriptionTextView { get; }
        private ImageButton FavoriteButton { get; }
        private View UnauthorizedView { get; }
        private TextView UnauthorizedDescriptionTextView { get; }
        private Button SignInButton { get; }
        private Button CreateAccountButton { get; }

        /// <summary>
        /// Relies on the views found in the constructor.
        /// </summary>
        public override void Bind(BindingSet<ProductDetailsHeaderViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Name, cost and calories are bound as text exactly as the view model provides them;
            // no formatting happens here.
            bindingSet.Bind(NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ProductName);

            bindingSet.Bind(CostTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CostText);

            bindingSet.Bind(CaloriesTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CaloriesText);

            // The text comes first, so the hyperlink is marked in the text just set.
            bindingSet.Bind(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description.Text);

            bindingSet.Bind(DescriptionTextView)
                .For(v => v.SetHyperlinkBinding())
                .To(vm => vm.Description.Hyperlink);

            // The click binding covers the whole description view, so a tap anywhere on it runs
            // OpenHyperlinkCommand.
            bindingSet.Bind(DescriptionTextView)
                .For(v => v.ClickBinding())
                .To(vm => vm.Description.OpenHyperlinkCommand);

            // Only the favourite button's click and its visibility are bound here.
            bindingSet.Bind(FavoriteButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ToggleFavoriteCommand);

            // Hidden as gone, not invisible, when CanFavorite is false.
            bindingSet.Bind(FavoriteButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.CanFavorite)
                .WithConversion<VisibleGoneValueConverter>();

            // When ForceUserToLoginToOrder is true, the whole block shows with its description and
            // both buttons. When it is false, the block is removed from the layout.
            bindingSet.Bind(UnauthorizedView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ForceUserToLoginToOrder)
                .WithConversion<VisibleGoneValueConverter>();

            // The description text is bound even while the block is hidden.
            bindingSet.Bind(UnauthorizedDescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.UnauthorizedDescription);

            // Sign-in and account creation each run their own command, and both buttons sit inside
            // the unauthorized block.
            bindingSet.Bind(SignInButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SignInCommand);

            bindingSet.Bind(CreateAccountButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.CreateAccountCommand);
        }
    }
}
