/*
 * Header for one product group, with a fixed title and a visibility state that starts as Expanded.
 * Instances come only from Create. Visibility can be set only within its assembly, and it raises a
 * change only when the value actually differs.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos
{
    public class TacosProductGroupHeaderViewModel : ViewModel
    {
        private GroupVisibility _visibility;

        private TacosProductGroupHeaderViewModel(string title)
        {
            Title = title;
            Visibility = GroupVisibility.Expanded;
        }

        public string Title { get; }

        public GroupVisibility Visibility
        {
            get => _visibility;
            internal set
            {
                if (_visibility == value)
                {
                    return;
                }

                _visibility = value;
                RaisePropertyChanged();
            }
        }

        public static TacosProductGroupHeaderViewModel Create(string name)
        {
            return new TacosProductGroupHeaderViewModel(name);
        }
    }
}
