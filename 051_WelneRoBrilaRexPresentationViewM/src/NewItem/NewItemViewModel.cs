/*
 * One feature slide: a header, a description and an image. Each is set once by the constructor
 * through a private setter that raises a change notification only when the value differs.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared;

namespace WelneRo.BrilaRex.Presentation.ViewModels.NewItem
{
    public class NewItemViewModel : ViewModel
    {
        private string _header;
        private string _description;
        private ImageDescriptor _itemImage;

        public NewItemViewModel(string header, string description, ImageDescriptor itemImage)
		{
            Header = header;
            Description = description;
            ItemImage = itemImage;
		}
        public string Header
        {
            get => _header;
            private set
            {
                // The comparison is ordinal, so a header that differs only in letter case still
                // counts as a change.
                if (String.Equals(_header, value, StringComparison.Ordinal)) { return; }
                _header = value;
                RaisePropertyChanged();
            }
        }
        public string Description
        {
            get => _description;
            private set
            {
                // The same ordinal, case-sensitive check applies to the description.
                if (String.Equals(_description, value, StringComparison.Ordinal)) { return; }
                _description = value;
                RaisePropertyChanged();
            }
        }
        public ImageDescriptor ItemImage
        {
            get => _itemImage;
            private set
            {
                // Equality here depends on how ImageDescriptor defines Equals.
                if (Equals(ItemImage,value)) { return; }
                _itemImage = value;
                RaisePropertyChanged();
            }
        }
    }
}
