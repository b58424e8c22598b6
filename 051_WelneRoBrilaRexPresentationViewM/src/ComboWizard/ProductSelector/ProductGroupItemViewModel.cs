/*
 * A bindable section header for a product group that carries only an Id and a Title, both taken
 * from a menu item through Create. Unlike the category header, it has no selection or empty state.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector
{
    public class ProductGroupItemViewModel :
        ViewModel,
        ISectionHeaderViewModel
    {
        private string _id;

        private string _title;

        private ProductGroupItemViewModel(string id, string title)
        {
            Id = id;
            Title = title;
        }

        public string Id
        {
            get => _id;

            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;

                RaisePropertyChanged(nameof(Id));
            }
        }

        public string Title
        {
            get => _title;

            // The setter is private, so Title can change only during construction.
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;

                RaisePropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// A null comboMenuItem throws when its Id is read.
        /// </summary>
        public static ProductGroupItemViewModel Create(ComboBundleMenuItem comboMenuItem)
        {
            return new ProductGroupItemViewModel(comboMenuItem.Id, comboMenuItem.Name);
        }
    }
}
