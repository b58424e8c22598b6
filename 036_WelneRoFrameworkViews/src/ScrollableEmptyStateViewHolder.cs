/*
 * Binds an EmptyStateViewModel to the nested empty state view inside a ScrollableEmptyStateView:
 * thumbnail, title, description and an action button. The constructor looks up the child views
 * once and fails if any of them is missing. Setting a null view model hides the whole view, while
 * a non-null one shows it and lets the bindings fill it.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Views
{
    public sealed class ScrollableEmptyStateViewHolder : ViewHolderBase<ScrollableEmptyStateView, EmptyStateViewModel>
    {
        public ScrollableEmptyStateViewHolder(ScrollableEmptyStateView view)
            : base(view)
        {
            // The children are found through the inner EmptyStateView rather than the outer holder
            // view.
            var emptyStateView = view
                .FindViewById<EmptyStateView>(Resource.Id.scrollable_empty_state_empty_state_view)
                .NotNull();

            ThumbnailImageView = emptyStateView
                .FindViewById<ImageView>(Resource.Id.empty_state_thumbnail_image_view)
                .NotNull();

            TitleTextView = emptyStateView
                .FindViewById<TextView>(Resource.Id.empty_state_title_text_view)
                .NotNull();

            DescriptionTextView = emptyStateView
                .FindViewById<TextView>(Resource.Id.empty_state_description_text_view)
                .NotNull();

            ActionButton = emptyStateView
                .FindViewById<Button>(Resource.Id.empty_state_action_button)
                .NotNull();
        }

        private ImageView ThumbnailImageView { get; }

        private TextView TitleTextView { get; }

        private TextView DescriptionTextView { get; }

        private Button ActionButton { get; }

        public override void SetViewModel(EmptyStateViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // Visibility is set after the base call, on the outer view, so the whole scrollable
            // container disappears for a null model.
            View.Visibility = viewModel is null ? ViewStates.Gone : ViewStates.Visible;
        }

        public override void Bind(BindingSet<EmptyStateViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ThumbnailImageView)
                .For(v => v.SetImageResourceBinding())
                .To(vm => vm.Image)
                .WithConversion<EmptyStateImageValueConverter>();

            // The thumbnail's visibility comes from the image's resource name through
            // VisibleGoneValueConverter, separately from the image resource bound above.
            bindingSet.Bind(ThumbnailImageView)
                .For<View, ViewStates>(v => v.VisibilityBinding())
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

            // The button's visibility also follows ActionTitle, so its text and visibility derive
            // from the same value.
            bindingSet.Bind(ActionButton)
                .For<View, ViewStates>(v => v.VisibilityBinding())
                .To(vm => vm.ActionTitle)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(ActionButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ActionCommand);
        }
    }
}
