/*
 * Binds the welcome list's footer row. The constructor looks up the footer's views once. One Bind
 * overload wires the two buttons' clicks to commands on the screen-level WelcomeViewModel. The
 * other binds the description and the button text from the per-item WelcomeFooterItemViewModel.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Droid.Views.Welcome
{
	public class WelcomeFooterItemViewHolder : RecyclerViewBindableItemViewHolder<WelcomeViewModel, WelcomeFooterItemViewModel>
	{
		public WelcomeFooterItemViewHolder(View itemView) : base(itemView)
		{
			FirstOrderGroup = itemView.FindViewById<Group>(Resource.Id.gr_startOrder);
			PlaceFirstOrderDescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.tv_placeFirstOrderDescription);
			PlaceFirstOrderButton = itemView.FindViewById<Button>(Resource.Id.b_placeFirstOrder);
			LearnMoreButton = itemView.FindViewById<Button>(Resource.Id.b_learnMore);
			// Adds the underline flag to the button's existing paint flags rather than replacing
			// them.
			LearnMoreButton.PaintFlags |= PaintFlags.UnderlineText;
		}

		private Group FirstOrderGroup { get; }
		private TextView PlaceFirstOrderDescriptionTextView { get; }
		private Button PlaceFirstOrderButton { get; }
		private Button LearnMoreButton { get; }

		/// <summary>
		/// Screen-level bindings: PlaceFirstOrderButton takes its click from here, while its text
		/// comes from the item bindings below.
		/// </summary>
		public override void Bind(BindingSet<WelcomeViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet
				.Bind(PlaceFirstOrderButton)
				.For(v => v.ClickBinding())
				.To(vm => vm.GetStartedCommand);

			bindingSet
				.Bind(LearnMoreButton)
				.For(v => v.ClickBinding())
				.To(vm => vm.NavigateToLearnMoreCommand);
		}

		/// <summary>
		/// Item-level bindings, so the description and button text follow whichever footer item
		/// view model is bound.
		/// </summary>
		public override void Bind(BindingSet<WelcomeFooterItemViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet
				.Bind(PlaceFirstOrderDescriptionTextView)
				.For(v => v.TextBinding())
				.To(vm => vm.PlaceFirstOrderDescription);

			bindingSet
				.Bind(PlaceFirstOrderButton)
				.For(v => v.TextBinding())
				.To(vm => vm.PlaceFirstOrderButtonText);
		}
	}
}
