/*
 * Binds an empty-state view's thumbnail, title, description and action button to a view model. The
 * whole view collapses when no view model is set. The constructor looks up the child views once,
 * and Bind then wires each one to a view-model property. Image and button visibility pass through
 * converters.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.EmptyState
{
    public class EmptyStateViewHolder : ViewHolderBase<EmptyStateView, EmptyStateViewModel>
    {
        public EmptyStateViewHolder(EmptyStateView view) : base(view)
        {
            // Children are resolved once here so every binding below reuses the same references;
            // an id missing from the layout yields null.
            ThumbnailImageView = view.FindViewById<ImageView>(Resource.Id.thumbnail_image_view);
            TitleTextView = view.FindViewById<TextView>(Resource.Id.title_text_view);
            DescriptionTextView = view.FindViewById<TextView>(Resource.Id.description_text_view);
            ActionButton = view.FindViewById<Button>(Resource.Id.action_button);
        }

        private ImageView ThumbnailImageView { get; }
        private TextView TitleTextView { get; }
        private TextView DescriptionTextView { get; }
        private Button ActionButton { get; }

        public override void SetViewModel(EmptyStateViewModel? viewModel)
        {
            base.SetViewModel(viewModel);

            // A null view model sets Gone, so the view takes no layout space; any non-null one
            // makes it visible again.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<EmptyStateViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(ThumbnailImageView)
                .For(v => v.SetImageResourceBinding())
                .To(vm => vm.Image)
                .WithConversion<EmptyStateImageValueConverter>();

            // Visibility keys on the image's ResourceName rather than the image object, converted
            // to Visible or Gone.
            bindingSet
                .Bind(ThumbnailImageView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.Image.ResourceName)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet
                .Bind(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);

            bindingSet
                .Bind(ActionButton)
                .For(v => v.TextBinding())
                .To(vm => vm.ActionTitle);

            // Both the button's text and its visibility come from ActionTitle, so the button's
            // label also decides whether it is shown.
            bindingSet
                .Bind(ActionButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ActionTitle)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(ActionButton)
                .For(v => v.ClickBinding(true))
                .To(vm => vm.ActionCommand);
        }
    }
}
