/*
 * Builds the screen-reader label for an inline message and keeps it in step with the wrapped
 * InlineMessageViewModel. The constructor computes the descriptor once from the view model's
 * current Message and MessageType. The base class's property-change hook rebuilds it when either
 * of those two properties changes, and the setter raises a change notification only when the new
 * descriptor differs by Equals.
 */
using FlexiMvvm.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.InlineMessage
{
    public class InlineMessageAccessibilityDecorator : AccessibilityDecoratorBase<InlineMessageViewModel>
    {
        private AccessibilityDescriptor _errorAccessibilityDescriptor;

        public InlineMessageAccessibilityDecorator(InlineMessageViewModel viewModel) : base(viewModel)
        {
            ErrorAccessibilityDescriptor = CreateErrorAccessibilityDescriptor();
        }

        public AccessibilityDescriptor ErrorAccessibilityDescriptor
        {
            get => _errorAccessibilityDescriptor;
            private set
            {
                if (Equals(_errorAccessibilityDescriptor, value))
                {
                    return;
                }

                _errorAccessibilityDescriptor = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Info and Error messages are wrapped in a localized format string whose first placeholder
        /// receives the message text. Any other type uses the bare message as the label.
        /// </summary>
        private AccessibilityDescriptor CreateErrorAccessibilityDescriptor()
        {
            string accessibilityLabelText;
            switch (ViewModel.MessageType)
            {
                case InlineMessageType.Info:
                    accessibilityLabelText = string.Format(Strings.Accessibility_Information_Format_Text,
                     ViewModel.Message);
                    break;
                case InlineMessageType.Error:
                    accessibilityLabelText = string.Format(Strings.Accessibility_Error_Format_Text,
                    ViewModel.Message);
                    break;
                default:
                    accessibilityLabelText = ViewModel.Message;
                    break;
            }
            // A new descriptor object is built on each call. Whether the setter sees it as
            // unchanged depends on how AccessibilityDescriptor defines Equals.
            return new AccessibilityDescriptor
            {
                Label = accessibilityLabelText
            };
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            // Changes to any other view-model property leave the label as it is.
            if (IsViewModelPropertyChanged(propertyName, nameof(InlineMessageViewModel.MessageType),
                nameof(InlineMessageViewModel.Message)))
            {
                ErrorAccessibilityDescriptor = CreateErrorAccessibilityDescriptor();
            }
        }
    }
}
