using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Header of a list section; raises PropertyChanged only when the title really changes.
    /// </summary>
    public class SectionHeaderViewModel : ViewModel, ISectionHeaderViewModel
    {
        private string _title;

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }
    }
}
