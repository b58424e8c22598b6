/*
 * Holds the text and type of an inline message. Both are set only in the constructor, through
 * private setters that raise PropertyChanged only when the value actually changes.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.InlineMessage
{
    public class InlineMessageViewModel : ViewModel
    {
        private string _message;
        private InlineMessageType _messageType;

        public InlineMessageViewModel(string message, InlineMessageType messageType)
        {
            Message = message;
            MessageType = messageType;
        }

        public string Message
        {
            get => _message;
            private set
            {
                // The comparison is ordinal, so "Error" replacing "error" counts as a change and
                // raises the event.
                if (string.Equals(_message, value, System.StringComparison.Ordinal))
                    return;

                _message = value;
                RaisePropertyChanged(nameof(Message));
            }
        }

        public InlineMessageType MessageType
        {
            get => _messageType;
            private set
            {
                // Enum values are compared directly; setting the same type again raises nothing.
                if (_messageType == value)
                    return;

                _messageType = value;
                RaisePropertyChanged(nameof(MessageType));
            }
        }
    }
}
