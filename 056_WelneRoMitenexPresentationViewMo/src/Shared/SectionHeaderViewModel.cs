using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared
{
    /// <summary>
    /// Represents a view model of the section header.
    /// </summary>
    public class SectionHeaderViewModel : ViewModel, ISectionHeaderViewModel
    {
        #region Fields

        private string _title;

        #endregion

        #region Properties

        /// <summary>
        /// A title of the section.
        /// </summary>
        public string Title
        {
            // An ordinal comparison means that a change in case alone still raises
            // PropertyChanged, and an equal string never does.
            get => _title;
            set
            {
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
