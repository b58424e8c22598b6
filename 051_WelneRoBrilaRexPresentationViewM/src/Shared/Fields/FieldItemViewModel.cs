using FlexiMvvm.ViewModels;
using System;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields
{
    /// <summary>
    /// Defines a view model for representing the base field item.
    /// </summary>
    public abstract class FieldItemViewModel : ViewModel
    {
        #region Properties

        /// <summary>
        /// Texts are compared ordinally, so a change in case alone still counts as a change and
        /// raises a notification.
        /// </summary>
        private string? _placeholder;

        /// <summary>
        /// Gets the text that describes what the field is supposed to hold.
        /// </summary>
        /// <remarks>
        /// It can consist only from letters while hint text is supposed to be more informative.
        /// </remarks>
        public string? Placeholder
        {
            get => _placeholder;
            set
            {
                if (string.Equals(_placeholder, value, StringComparison.Ordinal))
                {
                    return;
                }

                _placeholder = value;
                RaisePropertyChanged(nameof(Placeholder));
            }
        }

        private string? _hint;

        /// <summary>
        /// Gets the text that gives hint about what the field is supposed to hold.
        /// </summary>
        public string? Hint
        {
            get => _hint;
            set
            {
                if (string.Equals(_hint, value, StringComparison.Ordinal))
                {
                    return;
                }

                _hint = value;
                RaisePropertyChanged(nameof(Hint));
            }
        }

        /// <summary>
        /// Key tells apart fields whose Hint text happens to be the same; nothing here checks that
        /// keys are unique.
        /// </summary>
        private string? _key;

        /// <summary>
        /// Gets the unique identifier of field item.
        /// </summary>
        /// <remarks>
        /// This property allows to avoid confusion caused by field item hint being the same as some other field item hint.
        /// </remarks>
        public string? Key
        {
            get => _key;
            set
            {
                if (string.Equals(_key, value, StringComparison.Ordinal))
                {
                    return;
                }

                _key = value;
                RaisePropertyChanged(nameof(Key));
            }
        }

        /// <summary>
        /// A null Error means no error is shown; setting the same message twice raises no extra
        /// notification.
        /// </summary>
        private string? _error;

        /// <summary>
        /// Gets the error message.
        /// </summary>
        public string? Error
        {
            get => _error;
            set
            {
                if (string.Equals(_error, value, StringComparison.Ordinal))
                {
                    return;
                }

                _error = value;
                RaisePropertyChanged(nameof(Error));
            }
        }
        #endregion

        /// <summary>
        /// Create a new base field item view model instance.
        /// </summary>
        /// <param name="placeholder">The text that describes what the field is supposed to hold.</param>
        /// <param name="hint">The text that gives hint about what the field is supposed to hold.</param>
        protected FieldItemViewModel(string? placeholder = null, string? hint = null)
        {
            // Going through the setters instead of the fields raises PropertyChanged during
            // construction; nothing is subscribed yet, so it has no visible effect.
            Placeholder = placeholder;
            Hint = hint;
        }
    }
}
