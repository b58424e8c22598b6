/*
 * An abstract base for a navigable item with title, subtitle, description and right-subtitle
 * texts, plus a primary command that runs an async action given by the subclass. The action is
 * held through a WeakFunc, so it runs only while its target is still alive. Once the action
 * starts, _isInvoked disables the command until HandleResult clears it, which blocks repeated
 * triggering in the meantime.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;

namespace WelneRo.Framework.Presentation.Views.NavigationInfoItem
{
    public abstract class NavigationInfoItemViewModel : ViewModel
    {
        private string _description;
        private bool _isFullInfo;
        private bool _isInvoked;
        private string _title;

        /// <summary>
        /// A weak reference: this item does not keep the action's owner alive. If that owner has
        /// been collected, PrimaryActionAsync does nothing.
        /// </summary>
        private WeakFunc<Task> _primaryAction;
        private string _subtitle;
        private string _rightSubtitle;

        /// <summary>
        /// Every other constructor chains here, so _primaryAction is always set whichever overload
        /// is used.
        /// </summary>
        protected NavigationInfoItemViewModel(Func<Task> primaryAction)
        {
            _primaryAction = new WeakFunc<Task>(primaryAction);
        }

        protected NavigationInfoItemViewModel(string title, Func<Task> primaryAction)
            : this(primaryAction)
        {
            Title = title;
        }

        protected NavigationInfoItemViewModel(
            string subtitle,
            string description,
            Func<Task> primaryAction)
            : this(primaryAction)
        {
            Subtitle = subtitle;
            Description = description;
        }

        protected NavigationInfoItemViewModel(
            string title,
            string subtitle,
            string description,
            Func<Task> primaryAction)
            : this(primaryAction)
        {
            Title = title;
            Subtitle = subtitle;
            Description = description;
        }

        protected NavigationInfoItemViewModel(
            string title,
            string subtitle,
            string description,
            string rightsubtitle,
            Func<Task> primaryAction)
            : this(primaryAction)
        {
            Title = title;
            Subtitle = subtitle;
            Description = description;
            RightSubtitle = rightsubtitle;
        }

        public string Title
        {
            get => _title;
            // The setter is protected so that subclasses can change the text later. It notifies
            // only on a real, ordinal change.
            protected set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public string Subtitle
        {
            get => _subtitle;
            protected set
            {
                if (string.Equals(_subtitle, value, StringComparison.Ordinal))
                    return;

                _subtitle = value;
                RaisePropertyChanged(nameof(Subtitle));
            }
        }

        public string Description
        {
            get => _description;
            protected set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                    return;

                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Unlike the text properties, this one has a public setter, so outside code can toggle it.
        /// </summary>
        public bool IsFullInfo
        {
            get => _isFullInfo;
            set
            {
                if (_isFullInfo == value)
                    return;

                _isFullInfo = value;
                RaisePropertyChanged(nameof(IsFullInfo));
            }
        }

        public string RightSubtitle
        {
            get => _rightSubtitle;
            protected set
            {
                if (string.Equals(_rightSubtitle, value, StringComparison.Ordinal))
                    return;

                _rightSubtitle = value;
                RaisePropertyChanged(nameof(RightSubtitle));
            }
        }

        /// <summary>
        /// The command can execute only while _isInvoked is false, that is, before the action first
        /// runs or after HandleResult has reset it.
        /// </summary>
        public Command PrimaryActionCommand =>
            CommandProvider.GetForAsync(PrimaryActionAsync, () => !_isInvoked, nameof(PrimaryActionCommand));

        /// <summary>
        /// Overrides should call base. Otherwise _isInvoked stays true and the primary command
        /// stays disabled.
        /// </summary>
        public virtual void HandleResult(ResultCode resultCode, Result result)
        {
            _isInvoked = false;
        }

        /// <summary>
        /// The flag is set before awaiting and is not cleared when the task completes; only
        /// HandleResult clears it. If the target has been collected, the flag stays unchanged and
        /// nothing runs.
        /// </summary>
        private async Task PrimaryActionAsync()
        {
            if (_primaryAction.TryGetTarget(out var target))
            {
                _isInvoked = true;
                await _primaryAction.Invoke(target);
            }
        }
    }
}
