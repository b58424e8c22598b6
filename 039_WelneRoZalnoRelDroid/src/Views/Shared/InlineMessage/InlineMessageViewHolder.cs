/*
 * List item holder for an inline message. It finds the text view once and binds the view model:
 * Message to the text, MessageType to the text colour and to the item background, and IsVisible to
 * Visible or Gone on the item view. Unlike InlineMessageView, it also sets the text colour and has
 * no importance binding.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.InlineMessage
{
    public class InlineMessageViewHolder : BindableViewHolder<InlineMessageViewModel>
    {
        private TextView MessageTextView { get; }

        #region Constructors

        public InlineMessageViewHolder(View view) : base(view)
        {
            MessageTextView = view.FindViewById<TextView>(Resource.Id.message_text_view);
        }

        #endregion Constructors

        #region Methods

        #region Overrides

        public override void Bind(BindingSet<InlineMessageViewModel> bindingSet)
        {
            // Base bindings come first; the item-specific ones are added after them.
            base.Bind(bindingSet);

            bindingSet.Bind(MessageTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Message);

            bindingSet.Bind(MessageTextView)
                .For(v => v.SetTextColorBinding())
                .To(vm => vm.MessageType)
                .WithConversion<InlineMessageTextColorValueConverter>(View);

            bindingSet.Bind(View)
                .For(v => v.SetBackgroundResourceBinding())
                .To(vm => vm.MessageType)
                .WithConversion<InlineMessageTypeColorValueConverter>();

            // Hidden items use Gone, so they take no space in the list.
            bindingSet.Bind(View)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsVisible)
                .WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();
        }

        #endregion Overrides

        #endregion Methods
    }
}
