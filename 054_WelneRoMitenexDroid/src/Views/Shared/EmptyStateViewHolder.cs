/*
 * Binds an empty-state view model onto a layout with an image, a title, a description and an
 * action button. The constructor looks up the four child views once. SetViewModel hides the whole
 * view when no model is given. Bind wires each child: the image comes from the model's Image
 * through a converter, the title and description are bound as text, and the button's text,
 * visibility and click come from ActionTitle and ActionCommand. Image and button visibility go
 * through a visible/gone converter, so the model controls which of those views appear.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.ValueConverters;
using EmptyStateImageValueConverter = WelneRo.Mitenex.Droid.ValueConverters.EmptyStateImageValueConverter;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState;
using EmptyStateViewModel = WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState.EmptyStateViewModel;

namespace WelneRo.Mitenex.Droid.Views.Shared
{
    public class EmptyStateViewHolder : ViewHolderBase<Android.Views.View, EmptyStateViewModel>
    {
        public EmptyStateViewHolder(Android.Views.View view) : base(view)
        {
            ThumbnailImageView = view.FindViewById<Android.Widget.ImageView>(Resource.Id.thumbnailImageView);
            TitleTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.titleTextView);
            DescriptionTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.descriptionTextView);
            ActionButton = view.FindViewById<Android.Widget.Button>(Resource.Id.actionButton);
        }

        #region Views

        private Android.Widget.ImageView ThumbnailImageView { get; }

        private Android.Widget.TextView TitleTextView { get; }

        private Android.Widget.TextView DescriptionTextView { get; }

        private Android.Widget.Button ActionButton { get; }

        #endregion

        #region Lifecycle methods

        /// <summary>
        /// A null model collapses the holder to Gone, so it takes no layout space instead of
        /// showing empty children.
        /// </summary>
        public override void SetViewModel(EmptyStateViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            View.Visibility = viewModel != null ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }

        public override void Bind(BindingSet<EmptyStateViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ThumbnailImageView)
                .For(v => v.SetImageResourceBinding())
                .To(vm => vm.Image)
                .WithConversion<EmptyStateImageValueConverter>();

            // Visibility follows Image.ResourceName rather than the Image object, through the same
            // visible/gone converter used for the button.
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

            // Text and visibility both come from ActionTitle, so that one property both labels the
            // button and shows or hides it.
            bindingSet.Bind(ActionButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ActionTitle)
                .WithConversion<VisibleGoneValueConverter>();

            // Clicking the button runs the model's ActionCommand.
            bindingSet.Bind(ActionButton)
                .For(v => v.ClickBinding(true))
                .To(vm => vm.ActionCommand);
        }

        #endregion
    }
}
