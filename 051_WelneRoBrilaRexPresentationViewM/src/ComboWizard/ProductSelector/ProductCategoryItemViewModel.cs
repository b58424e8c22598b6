/*
 * A bindable section header for a product category, built from a menu item's Id and Name through
 * Create, because the constructor is private. Id, IsEmpty and IsSelected can be changed
 * afterwards, but Title is fixed once the item is created. Every setter returns early on an
 * unchanged value, so change notifications fire only on real changes.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector
{
    public class ProductCategoryItemViewModel :
        ViewModel,
        ISectionHeaderViewModel
    {
        private string _id;

        private string _title;

        private bool _isSelected;

        private bool _isEmpty;

        /// <summary>
        /// Assigns through the setters rather than the fields, so the usual equality checks and
        /// notifications also apply to the initial values.
        /// </summary>
        private ProductCategoryItemViewModel(string id, string title)
        {
            Id = id;
            Title = title;
        }

        public bool IsEmpty
        {
            get => _isEmpty;

            set
            {
                // Setting the same flag again raises nothing.
                if (_isEmpty == value)
                {
                    return;
                }

                _isEmpty = value;

                RaisePropertyChanged(nameof(IsEmpty));
            }
        }

        public string Id
        {
            get => _id;

            set
            {
                // The ordinal comparison is case-sensitive, so changing "abc" to "ABC" counts as a
                // change and notifies.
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

        public bool IsSelected
        {
            get => _isSelected;

            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;

                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Only Id and Name are taken from the menu item. A null comboMenuItem throws on member
        /// access.
        /// </summary>
        public static ProductCategoryItemViewModel Create(ComboBundleMenuItem comboMenuItem)
        {
            return new ProductCategoryItemViewModel(comboMenuItem.Id, comboMenuItem.Name);
        }
    }
}
