/*
 * Drives an order form's contact-info section: a navigation button and an inline error message
 * view, each handled by its own nested view holder bound to a child view model. The button's right
 * icon follows the view model's error message. Bind must run after construction, because it fills
 * Key and wires the nested holders; before that Key is unset.
 */
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Views;
using FlexiMvvm.Bindings;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderContactInfo
{
	public class OrderContactInfoViewHolder : ViewHolderBase<View, OrderContactInfoViewModel>, IValidatableViewHolder
	{
		/// <summary>
		/// Filled in Bind from the view model; null until the first Bind.
		/// </summary>
		public string Key { get; set; }

		public OrderContactInfoViewHolder(View view) : base(view)
		{
			ContactInfoNavigationButton = view.FindViewById<NavigationButton>(Resource.Id.contact_info_navigationbutton);
			// The nested holder wraps the same button instance that Bind later uses for the error
			// icon.
			ContactInfoViewHolder = new NavigationButtonViewHolder(ContactInfoNavigationButton);
			var errorView = view.FindViewById<InlineMessageView>(Resource.Id.contact_info_error_inlineMessageView);
			InlineMessageViewHolder = new InlineMessageViewHolder(errorView);
		}
		
		/// <summary>
		/// The inline message view, as opposed to the root view that the
		/// IValidatableViewHolder.View implementation at the end of this class returns.
		/// </summary>
		public View ErrorView => InlineMessageViewHolder.View;

		private NavigationButton ContactInfoNavigationButton { get; }
		
		private NavigationButtonViewHolder ContactInfoViewHolder { get; }
		private InlineMessageViewHolder InlineMessageViewHolder { get; }
		
		public override void Bind(BindingSet<OrderContactInfoViewModel> bindingSet)
		{
			base.Bind(bindingSet);
			// A one-time copy taken after base.Bind, not a binding, so later changes to
			// ViewModel.Key are not reflected until the next Bind.
			Key = ViewModel.Key;
			bindingSet.Bind(ContactInfoViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ContactInfoNavigationItemViewModel);
			bindingSet.Bind(InlineMessageViewHolder).For(v => v.SetViewModelBinding()).To(vm=>vm.ErrorInlineMessageViewModel);
			// ErrorMessage goes through NonEmptyStringToImageValueConverter with ic_alert_24 as
			// its parameter, so the icon depends on the error text.
			bindingSet.Bind(ContactInfoNavigationButton)
				.For(v => v.SetRightCustomIconBinding())
				.To(vm=>vm.ErrorMessage)
				.WithConversion<NonEmptyStringToImageValueConverter>(Resource.Drawable.ic_alert_24);
		}

		View IValidatableViewHolder.View => base.View;
	}
}
