/*
 * Holds a message text and its InlineMessageType, both set only in the constructor through private
 * setters, plus the accessibility decorator that describes them. The decorator is created last
 * because its constructor immediately builds a label from Message and MessageType, so they must
 * already be assigned.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.InlineMessage
{
    public class InlineMessageViewModel : ViewModel
    {
        private string _message;
        private InlineMessageType _messageType;

        public InlineMessageViewModel(string message, InlineMessageType messageType)
        {
            Message = message;
            MessageType = messageType;

            AccessibilityDecorator = new InlineMessageAccessibilityDecorator(this);
        }

        public InlineMessageAccessibilityDecorator AccessibilityDecorator { get; }

        public string Message
        {
            get => _message;
            private set
            {
                // The default string.Equals compares ordinally, and two nulls count as equal, so
                // no notification is raised for them.
                if (string.Equals(_message, value))
                {
                    return;
                }

                _message = value;
                RaisePropertyChanged();
            }
        }

        public InlineMessageType MessageType
        {
            get => _messageType;
            private set
            {
                if (_messageType == value)
                {
                    return;
                }

                _messageType = value;
                RaisePropertyChanged();
            }
        }
    }
}
