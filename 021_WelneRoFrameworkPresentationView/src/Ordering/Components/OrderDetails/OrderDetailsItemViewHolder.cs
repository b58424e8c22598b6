/*
 * Shows one row of an order-details form: a title, a description, a validation icon, an action
 * button and an inline error message. Visibility is set directly in SetViewModel and also bound to
 * IsAvailable in Bind. The row's ValidationViewModel drives both the alert icon and the
 * InlineMessageViewHolder, so the icon and the message appear together. Key and ErrorView are
 * exposed through IValidatableViewHolder.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    public class OrderDetailsItemViewHolder : ViewHolderBase<Android.Views.View, OrderDetailsItemViewModel>, IValidatableViewHolder
    {
        public OrderDetailsItemViewHolder(Android.Views.View view)
            : base(view)
        {
            TitleTextView = view.FindViewById<TextView>(Resource.Id.order_details_item_title_textview);
            DescriptionTextView = view.FindViewById<TextView>(Resource.Id.order_details_item_description_textview);
            ValidationImageView = view.FindViewById<ImageView>(Resource.Id.order_details_item_validation_imageview);
            ActionButton = view.FindViewById<Button>(Resource.Id.order_details_item_action_button);

            var errorInlineMessageView = view.FindViewById<InlineMessageView>(Resource.Id.order_details_item_error_inlinemessage);
            // The inline error view gets its own child holder, and Bind feeds it the row's
            // validation view model.
            ValidationMessageViewHolder = new InlineMessageViewHolder(errorInlineMessageView);
        }

        public string Key { get; private set; }
        /// <summary>
        /// Returns the inline message view, not the whole row.
        /// </summary>
        public Android.Views.View ErrorView { get { return ValidationMessageViewHolder.View; } }

        public TextView TitleTextView { get; private set; }
        public TextView DescriptionTextView { get; private set; }
        public ImageView ValidationImageView { get; private set; }
        public Button ActionButton { get; private set; }
        public InlineMessageViewHolder ValidationMessageViewHolder { get; private set; }

        public override void SetViewModel(OrderDetailsItemViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // A null view model or an IsAvailable of false both give Gone, because the
            // null-conditional yields null and only true counts as available.
            View.Visibility = viewModel?.IsAvailable == true ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

            // Reads the ViewModel property after the base call, so Key is null whenever the view
            // model is null.
            Key = ViewModel?.Key;
        }

        public override void Bind(FlexiMvvm.Bindings.BindingSet<OrderDetailsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // Repeats the visibility rule of SetViewModel as a binding, so IsAvailable also drives
            // visibility through the binding set.
            bindingSet.Bind(View).For(v => v.VisibilityBinding()).To(vm => vm.IsAvailable).WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.Description);
            bindingSet.Bind(ValidationImageView).For(v => v.GenericOneWayBinding((ImageView imageView, InlineMessageViewModel errorViewModel) =>
            {
                var hasError = errorViewModel != null;
                // Resource id 0 clears the drawable when there is no error, so an old alert icon
                // does not stay on the view.
                imageView.SetImageResource(hasError ? Resource.Drawable.ic_alert_24 : 0);
                imageView.Visibility = hasError ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            })).To(vm => vm.ValidationViewModel);
            bindingSet.Bind(ActionButton).For(v => v.TextBinding()).To(vm => vm.ActionTitle);
            bindingSet.Bind(ActionButton).For(v => v.ClickBinding()).To(vm => vm.PrimaryActionCommand);
            // The inverted converter hides the button when IsReadonly is true and shows it when
            // IsReadonly is false.
            bindingSet.Bind(ActionButton).For(v => v.VisibilityBinding()).To(vm => vm.IsReadonly).WithConversion<FlexiMvvm.ValueConverters.InvertedVisibleGoneValueConverter>();

            // The same ValidationViewModel that sets the icon above becomes the message holder's
            // view model, so a null value clears both.
            bindingSet.Bind(ValidationMessageViewHolder).For<IViewHolder<InlineMessageViewModel>, InlineMessageViewModel>(v => v.SetViewModelBinding())
                .To(vm => vm.ValidationViewModel);
        }

        /// <summary>
        /// Explicit interface implementation that passes the base View to IValidatableViewHolder.
        /// </summary>
        Android.Views.View IValidatableViewHolder.View => View;
    }
}
