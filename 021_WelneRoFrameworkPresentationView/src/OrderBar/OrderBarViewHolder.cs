/*
 * Drives the order bar from an OrderBarViewModel: location action and address text, a nested
 * basket view and an arrow. The constructor finds the children and wraps the basket sub-view in
 * its own BasketViewHolder. It also adds a drop shadow once if the theme asks for it. Bind passes
 * the basket's model through that nested holder and uses IsLocationSelected to show either the
 * basket or the arrow.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.Basket;
using WelneRo.Framework.Views;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Theme;

namespace WelneRo.Framework.Presentation.Views.OrderBar
{
    public class OrderBarViewHolder : ViewHolderBase<View, OrderBarViewModel>
    {
        // Constructors

        public OrderBarViewHolder(View view) : base(view)
        {
            LocationActionTextView = view.FindViewById<TextView>(Resource.Id.order_bar_location_action_text_view);
            LocationAddressTextView = view.FindViewById<TextView>(Resource.Id.order_bar_location_address_text_view);
            BasketViewHolder = new BasketViewHolder(view.FindViewById(Resource.Id.order_bar_basket));
            ArrowImageView = view.FindViewById<ImageView>(Resource.Id.order_bar_arrow_image_view);

            // The theme is checked only here, so the shadow is decided once, when the holder is
            // built, and not on later binds.
            if (view.Context.Theme.ShouldOrderBarDropShadow())
            {
                view.DropShadow();
            }
        }

        // Properties

        private TextView LocationActionTextView
        {
            get;
            set;
        }

        private TextView LocationAddressTextView
        {
            get;
            set;
        }

        private BasketViewHolder BasketViewHolder
        {
            get;
            set;
        }

        private ImageView ArrowImageView
        {
            get;
            set;
        }

        // Methods

        public override void SetViewModel(OrderBarViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            View.Visibility = viewModel == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public override void Bind(BindingSet<OrderBarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The whole bar is the click target, so a tap anywhere on it runs the location
            // selection command.
            bindingSet.Bind(View)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateToLocationSelectionCommand);

            bindingSet.Bind(LocationActionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationActionText);

            bindingSet.Bind(LocationAddressTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.LocationAddressText);

            // Passing vm.Basket through SetViewModel lets the nested holder collapse its own view
            // when Basket is null.
            bindingSet.Bind(BasketViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.Basket);

            // With a location selected the basket shows and the arrow is Gone; without one the
            // arrow shows and the basket is Gone.
            bindingSet.Bind(BasketViewHolder.View)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsLocationSelected)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(ArrowImageView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsLocationSelected)
                .WithConversion(new InvertedVisibleGoneValueConverter());
        }
    }
}
