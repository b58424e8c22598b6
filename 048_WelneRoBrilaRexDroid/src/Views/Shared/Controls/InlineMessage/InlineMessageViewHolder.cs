/*
 * Binds an inline message view model to a view that contains a shInlineMessageTextView. The
 * message text goes to that text view, the message type picks the background colour of the whole
 * view, and the error accessibility descriptor is applied to the view. SetViewModel hides the view
 * entirely when it gets no view model.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.InlineMessage;

namespace WelneRo.BrilaRex.Droid.Views.Shared.Controls.InlineMessage
{
    public class InlineMessageViewHolder : ViewHolderBase<View, InlineMessageViewModel>
    {
        public InlineMessageViewHolder(View view)
            : base(view)
        {
            MessageTextView = view.FindViewById<TextView>(Resource.Id.shInlineMessageTextView);
        }

        private TextView MessageTextView { get; }

        public override void SetViewModel(InlineMessageViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // A null view model sets the view to Gone, so it takes no layout space; any non-null
            // view model makes it visible again.
            View.Visibility = viewModel == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public override void Bind(BindingSet<InlineMessageViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(MessageTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Message);

            bindingSet.Bind(View)
                .For(v => v.GenericOneWayBinding<View, InlineMessageType>((view, type) =>
                {
                    // This runs again on every MessageType change and replaces the background with
                    // the colour resource that GetBackgroundResource returns.
                    view.SetBackgroundResource(GetBackgroundResource(type));
                }))
                .To(vm => vm.MessageType);

            bindingSet.Bind(View)
                .For(v => v.SetAccessibilityBinding())
                .To(vm => vm.AccessibilityDecorator.ErrorAccessibilityDescriptor);
        }

        private int GetBackgroundResource(InlineMessageType type)
        {
            // Only Error gets the error colour; every other type uses the information colour.
            if (type == InlineMessageType.Error)
            {
                return Resource.Color.sh_inline_error;
            }

            return Resource.Color.sh_inline_information;
        }
    }
}
