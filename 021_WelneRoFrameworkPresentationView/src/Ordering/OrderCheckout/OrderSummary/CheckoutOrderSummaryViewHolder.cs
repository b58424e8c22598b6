/*
 * Drives the checkout order summary card. The constructor looks up the child views, wraps the
 * product list and the total in their own view holders, and starts the product list collapsed
 * without animation. Bind connects those nested holders and the special-instructions views to the
 * view model. SetViewModel hides the whole card when it gets no view model. The collapse button
 * flips the shared _collapsed flag and calls SetCollapsedState, which disables the button until
 * the product list animation's end callback turns it back on.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTotal;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.OrderSummary
{
    public class CheckoutOrderSummaryViewHolder : ViewHolderBase<View, CheckoutOrderSummaryViewModel>
    {
        /// <summary>
        /// Whether the product list is currently collapsed; OnCollapseButtonClick flips it and
        /// passes the new value to SetCollapsedState.
        /// </summary>
        private bool _collapsed;
        ImageButton _productsCollapseImageButton;

        public CheckoutOrderSummaryViewHolder(View view)
            : base(view)
        {
            var orderProductsRecyclerView =
                view.FindViewById<RecyclerView>(Resource.Id.order_review_products_recyclerView);
            OrderProductsViewHolder = new OrderProductsViewHolder(orderProductsRecyclerView);

            SpecialInstructionsTitleTextView =
                view.FindViewById<TextView>(Resource.Id.order_checkout_special_instructions_title_text_view);
            SpecialInstructionsTextView =
                view.FindViewById<TextView>(Resource.Id.order_checkout_special_instructions_text_view);
            
            var orderTotalView = view.FindViewById(Resource.Id.order_checkout_total_view);
            OrderTotalViewHolder = new OrderTotalViewHolder(orderTotalView);

            _productsCollapseImageButton = view.FindViewById<ImageButton>(Resource.Id.order_checkout_products_collapse_imagebutton);
            
            // The click handler is attached before the initial state is applied, and
            // SetCollapsedState then disables the button straight away until its end callback
            // runs.
            _productsCollapseImageButton.ClickWeakSubscribe(OnCollapseButtonClick);
            _collapsed = true;
            // A zero duration makes the card first appear already collapsed instead of animating
            // closed. _collapsed is set to true to match, so the first click expands the list.
            SetCollapsedState(true, false);
        }

        public OrderProductsViewHolder OrderProductsViewHolder { get; }
        public TextView SpecialInstructionsTitleTextView { get; }
        public TextView SpecialInstructionsTextView { get; }
        public OrderTotalViewHolder OrderTotalViewHolder { get; }

        public override void SetViewModel(CheckoutOrderSummaryViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // A null view model hides the card with Gone, so it takes no layout space rather than
            // leaving a gap.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<CheckoutOrderSummaryViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(OrderProductsViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderProductsViewModel);

            bindingSet.Bind(OrderTotalViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderTotalViewModel);

            // The title and the body use the same source and converter, so their visibility
            // follows SpecialInstructionsText together.
            bindingSet.Bind(SpecialInstructionsTitleTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.SpecialInstructionsText)
                .WithConversion(new VisibleInvisibleValueConverter());

            bindingSet.Bind(SpecialInstructionsTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.SpecialInstructionsText)
                .WithConversion(new VisibleInvisibleValueConverter());
            
            bindingSet.Bind(SpecialInstructionsTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.SpecialInstructionsText);
        }

        private void OnCollapseButtonClick(object sender, EventArgs e){
            _collapsed = !_collapsed;
            SetCollapsedState(_collapsed);
        }

        /// <summary>
        /// isCollapsed picks the direction, and isAnimated picks 200 ms or 0 ms for both
        /// animations. The content description is swapped to name the action the next tap will
        /// perform, Expand when collapsed and Collapse when expanded.
        /// </summary>
        private void SetCollapsedState(bool isCollapsed, bool isAnimated = true)
        {
            // Disabling the button stops repeated taps from flipping _collapsed while an animation
            // is still running. It is enabled again only by OnEndAnimation, which is passed as the
            // product list animation's callback.
            _productsCollapseImageButton.Enabled = false;
            
            if (isCollapsed) {
                OrderProductsViewHolder.View.CollapseAnimation(isAnimated ? 200L : 0L, OnEndAnimation);
                _productsCollapseImageButton.ResetRotateAnimation(isAnimated ? 200L : 0L);
                _productsCollapseImageButton.ContentDescription = Strings.Accessibility_Expand_Button;
            } else {
                OrderProductsViewHolder.View.ResetCollapseAnimation(isAnimated ? 200L : 0L, OnEndAnimation);
                _productsCollapseImageButton.Rotate180Animation(isAnimated ? 200L : 0L);
                _productsCollapseImageButton.ContentDescription = Strings.Accessibility_Collapse_Button;
            }

        }

        /// <summary>
        /// Serves as the completion callback for the product list animation in both branches of
        /// SetCollapsedState.
        /// </summary>
        private void OnEndAnimation()
        {
            _productsCollapseImageButton.Enabled = true;
        }
    }
}
