using FlexiMvvm.ViewModels;
using System;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields
{
    /// <summary>
    /// Represents a view model of the field item.
    /// </summary>
    public abstract class FieldItemViewModel : ViewModel
    {
        #region Fields

        private string _title;

        #endregion

        #region Constructors

        /// <summary>
        /// Key is fixed for the lifetime of the field. Title can change later and raises
        /// PropertyChanged.
        /// </summary>
        protected FieldItemViewModel(string key, string title)
        {
            Key = key;
            Title = title;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The field item key.
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// The field item title.
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                // An ordinal comparison, so only an exact character match suppresses the
                // notification.
                if(String.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged();
            }
        }

        #endregion
    }
}
