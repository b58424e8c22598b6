/*
 * Drives an InlineMessageView from an InlineMessageViewModel. Setting a null view model hides the
 * view, and binding pushes the message text into the text view and maps each message type change
 * to a background resource.
 */
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.InlineMessage
{
    public class InlineMessageViewHolder : ViewHolderBase<InlineMessageView, InlineMessageViewModel>
    {
        public InlineMessageViewHolder(InlineMessageView view) : base(view)
        {
            // Looks the text view up itself instead of using the view's MessageTextView property;
            // both use the same layout id.
            MessageTextView = view.FindViewById<TextView>(Resource.Id.inline_message_text);
        }

        private TextView MessageTextView { get; }

        public override void SetViewModel(InlineMessageViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // Gone rather than invisible, so an absent message takes up no space in the layout.
            View.Visibility = viewModel == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public override void Bind(BindingSet<InlineMessageViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(MessageTextView).For(v => v.TextBinding()).To(vm => vm.Message);
            // Every MessageType change resets the whole view's background through
            // GetBackgroundResource.
            bindingSet.Bind(View).For(v => v.GenericOneWayBinding<Android.Views.View, InlineMessageType>((view, type) =>
            {
                view.SetBackgroundResource(GetBackgroundResource(type));
            })).To(vm => vm.MessageType);
        }

        /// <summary>
        /// Only Error gets a coloured background; every other type falls back to transparent.
        /// </summary>
        private int GetBackgroundResource(InlineMessageType type)
        {
            if (type == InlineMessageType.Error)
            {
                var typedValue = new TypedValue();
                // With resolveRefs true, the theme attribute is followed to its final value, and
                // that value's ResourceId becomes the background.
                View.Context.Theme.ResolveAttribute(Resource.Attribute.errorColor, typedValue, true);
                return typedValue.ResourceId;
            }
            return Resource.Color.transparent;
        }
    }
}
