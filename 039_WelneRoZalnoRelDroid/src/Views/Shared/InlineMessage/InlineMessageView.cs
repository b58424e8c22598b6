/*
 * Linear layout bound to an InlineMessageViewModel that shows one message. Every shown constructor
 * inflates the layout and finds the message text view, and Bind depends on that text view. Bind
 * sends Message to the text and IsVisible to Visible or Gone. MessageType feeds two converters,
 * one for the background resource and one for IsImportant.
 */
using System.Linq.Expressions;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.InlineMessage
{
    public class InlineMessageView : BindableLinearLayout<InlineMessageViewModel>
    {
        #region Constructors

        public InlineMessageView(Context context) : base(context)
        {
            Init(context);
        }

        public InlineMessageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Init(context);
        }

        public InlineMessageView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        public InlineMessageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        #endregion Constructors

        #region Properties

        public TextView MessageTextView { get; private set; }

        /// <summary>
        /// Set by the MessageType binding through its converter; nothing else in this view reads or
        /// writes it.
        /// </summary>
        public bool IsImportant { get; set; }

        #endregion Properties

        #region Methods

        private void Init(Context context)
        {
            var layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Inflating with this view as the root attaches the layout's views as children, so the
            // lookup that follows finds the text view.
            layoutInflater.Inflate(Resource.Layout.inline_message_view, this);

            MessageTextView = FindViewById<TextView>(Resource.Id.message_text_view);
        }

        #region Overrides

        public override void Bind(BindingSet<InlineMessageViewModel> bindingSet)
        {
            // Base bindings are applied first; the message-specific ones are added on top of them.
            base.Bind(bindingSet);

            bindingSet.Bind(MessageTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Message);

            // A single MessageType source drives both the background here and IsImportant below,
            // each through its own converter.
            bindingSet.Bind(this)
                .For(v => v.SetBackgroundResourceBinding())
                .To(vm => vm.MessageType)
                .WithConversion<InlineMessageTypeColorValueConverter>();

            // Hidden messages use Gone, so they take no space in the layout.
            bindingSet.Bind(this)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsVisible)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(this)
                .For(v => v.IsImportantBinding())
                .To(vm => vm.MessageType)
                .WithConversion<InlineMessageTypeImportanceValueConverter>();
        }

        #endregion Overrides

        #endregion Methods
    }
}
