/*
 * Holds the state of an inline message: its text, its type and its visibility, each raising a
 * change notification only when the value actually differs. ShowMessage sets text and type before
 * making the message visible. ChangeType switches only the type. Hide clears visibility but leaves
 * text and type in place for the next show.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Shared
{
    public class InlineMessageViewModel : ViewModel
    {
        private string _message;
        private InlineMessageType _messageType;
        private bool _isVisible;

        /// <summary>
        /// Sets text and type but leaves IsVisible false, so the message appears only after
        /// ShowMessage.
        /// </summary>
        public InlineMessageViewModel(string message, InlineMessageType messageType)
        {
            Message = message;
            MessageType = messageType;
        }

        public InlineMessageViewModel()
        {
        }

        public string Message
        {
            get => _message;
            private set
            {
                // The comparison is ordinal, so a value that differs only in letter case still
                // counts as a change and notifies.
                if (string.Equals(_message, value, StringComparison.Ordinal))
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
                if (_messageType == value)
                    return;

                _messageType = value;
                RaisePropertyChanged(nameof(MessageType));
            }
        }

        public bool IsVisible
        {
            get => _isVisible;
            private set
            {
                if (_isVisible == value)
                    return;

                _isVisible = value;
                RaisePropertyChanged(nameof(IsVisible));
            }
        }

        public void ShowMessage(string message, InlineMessageType messageType)
        {
            Message = message;
            MessageType = messageType;
            IsVisible = true;
        }

        public void ChangeType(InlineMessageType messageType)
        {
            MessageType = messageType;
        }

        public void Hide()
        {
            IsVisible = false;
        }
    }
}
