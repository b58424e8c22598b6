/*
 * Connects an empty-state view's thumbnail, title, description and action button to an
 * EmptyStateViewModel through FlexiMvvm bindings. The constructor looks up the four child views
 * once. SetViewModel shows or hides the whole view depending on whether a model is given, and Bind
 * declares how each child view follows a model property.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Views
{
	public sealed class EmptyStateViewHolder : ViewHolderBase<EmptyStateView, EmptyStateViewModel>
	{
		public EmptyStateViewHolder(EmptyStateView view) : base(view)
		{
			ThumbnailImageView = View.FindViewById<ImageView>(Resource.Id.empty_state_thumbnail_image_view).NotNull();
			TitleTextView = View.FindViewById<TextView>(Resource.Id.empty_state_title_text_view).NotNull();
			DescriptionTextView = View.FindViewById<TextView>(Resource.Id.empty_state_description_text_view).NotNull();
			ActionButton = View.FindViewById<Button>(Resource.Id.empty_state_action_button).NotNull();
		}

		private ImageView ThumbnailImageView { get; }
		private TextView TitleTextView { get; }
		private TextView DescriptionTextView { get; }
		private Button ActionButton { get; }

		public override void SetViewModel(EmptyStateViewModel viewModel)
		{
			base.SetViewModel(viewModel);
			// A null model collapses the view with Gone, so it takes no layout space, while any
			// non-null model makes it visible.
			View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
		}

		public override void Bind(BindingSet<EmptyStateViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet.Bind(ThumbnailImageView)
				.For(v => v.SetImageResourceBinding())
				.To(vm => vm.Image)
				.WithConversion<EmptyStateImageValueConverter>();

			// Visibility follows Image.ResourceName through VisibleGoneValueConverter, apart from
			// the binding above that sets the picture.
			bindingSet.Bind(ThumbnailImageView)
				.For(v => v.VisibilityBinding())
				.To(vm => vm.Image.ResourceName)
				.WithConversion<VisibleGoneValueConverter>();

			bindingSet.Bind(TitleTextView)
				.For(v => v.TextBinding())
				.To(vm => vm.Title);

			bindingSet.Bind(DescriptionTextView)
				.For(v => v.TextBinding())
				.To(vm => vm.Description);

			bindingSet.Bind(ActionButton)
				.For(v => v.TextBinding())
				.To(vm => vm.ActionTitle);

			// ActionTitle drives both the button's text and, through the converter, its
			// visibility.
			bindingSet.Bind(ActionButton)
				.For(v => v.VisibilityBinding())
				.To(vm => vm.ActionTitle)
				.WithConversion<VisibleGoneValueConverter>();

			bindingSet.Bind(ActionButton)
				.For(v => v.ClickBinding())
				.To(vm => vm.ActionCommand);
		}
	}
}
