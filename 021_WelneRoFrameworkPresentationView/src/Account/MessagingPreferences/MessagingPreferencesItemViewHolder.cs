/*
 * Displays one preference row made of a switch, a title and a description, all driven by a
 * MessagingPreferencesItemViewModel. The constructor finds the three child views inside the given
 * container. SetViewModel shows or collapses the whole row depending on whether a view model is
 * present. Bind ties the switch state, its change event, the texts and two visibilities to view
 * model properties.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Account.MessagingPreferences
{
	public class MessagingPreferencesItemViewHolder : ViewHolderBase<View, MessagingPreferencesItemViewModel>
	{
		public MessagingPreferencesItemViewHolder(View view)
			: base(view)
		{
			IndicatorView = view.FindViewById<Switch>(Resource.Id.messaging_preferences_item_switch);
			TitleTextView = view.FindViewById<TextView>(Resource.Id.messaging_preferences_item_title_textview);
			DescriptionTextView = view.FindViewById<TextView>(Resource.Id.messaging_preferences_item_description_textview);
		}

		private Switch IndicatorView { get; }
		private TextView TitleTextView { get; }
		private TextView DescriptionTextView { get; }

		/// <summary>
		/// A null view model sets the row to Gone, so it takes no layout space; any non-null model
		/// makes it Visible again.
		/// </summary>
		public override void SetViewModel(MessagingPreferencesItemViewModel viewModel)
		{
			base.SetViewModel(viewModel);
			View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
		}

		public override void Bind(BindingSet<MessagingPreferencesItemViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			// The switch is bound twice: its checked state follows IsChecked, and each checked
			// change runs PrimaryActionCommand.
			bindingSet.Bind(IndicatorView).For(v => v.CheckedBinding()).To(vm => vm.IsChecked);
			bindingSet.Bind(IndicatorView).For(v => v.CheckedChange()).To(vm => vm.PrimaryActionCommand);
			// WithIndicator decides through the converter whether the switch is Visible or Gone.
			bindingSet.Bind(IndicatorView).For(v => v.VisibilityBinding()).To(vm => vm.WithIndicator)
				.WithConversion<VisibleGoneValueConverter>();

			bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
			bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.Description);
			// Description feeds both the text and, through the converter, the visibility of the
			// same view.
			bindingSet.Bind(DescriptionTextView).For(v => v.VisibilityBinding()).To(vm => vm.Description)
				.WithConversion<VisibleGoneValueConverter>();
		}
	}
}
