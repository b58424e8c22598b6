/*
 * View model for one product-group action: a title, an icon path and a command that runs a
 * callback with this item as its argument. The callback is held through a WeakAction, so the item
 * does not keep the callback's target alive. Once that target is gone, the command does nothing.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos
{
    public class TacosProductGroupActionViewModel : ViewModel
    {
        private readonly WeakAction<TacosProductGroupActionViewModel> _action;
        private string _title;
        private string _imagePath;

        private TacosProductGroupActionViewModel(string title, string imagePath, Action<TacosProductGroupActionViewModel> action)
        {
            Title = title;
            ImagePath = imagePath;
            _action = new WeakAction<TacosProductGroupActionViewModel>(action);
        }

        public string Title
        {
            get => _title;
            private set
            {
                // Ordinal comparison, so only an exact text change raises PropertyChanged.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged();
            }
        }

        public string ImagePath
        {
            get => _imagePath;
            private set
            {
                if (string.Equals(_imagePath, value, StringComparison.Ordinal))
                {
                    return;
                }

                _imagePath = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Obtained from CommandProvider on each read and bound to RaiseAction.
        /// </summary>
        public Command RaiseActionCommand => CommandProvider.Get(RaiseAction);

        public static TacosProductGroupActionViewModel Create(string title, string imagePath, Action<TacosProductGroupActionViewModel> action)
        {
            return new TacosProductGroupActionViewModel(title, imagePath, action);
        }

        /// <summary>
        /// Invokes the callback only while TryGetTarget still yields its target, passing this item
        /// so the handler knows which action fired.
        /// </summary>
        private void RaiseAction()
        {
            if (_action.TryGetTarget(out var target))
            {
                _action.Invoke(target, this);
            }
        }
    }
}
