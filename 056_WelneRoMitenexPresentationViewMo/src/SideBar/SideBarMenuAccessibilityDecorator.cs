/*
 * Gives the side bar menu view an accessibility descriptor labelled with the localized Close
 * string. The descriptor is built once in the constructor, and view model property changes are
 * ignored, so it never changes afterwards.
 */
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.SideBar
{
    public class SideBarMenuAccessibilityDecorator
        : AccessibilityDecoratorBase<SideBarMenuViewModel>
    {
        private AccessibilityDescriptor _closeAccessibilityDescriptor;

        public SideBarMenuAccessibilityDecorator(SideBarMenuViewModel viewModel)
            : base(viewModel)
        {
            CloseAccessibilityDescriptor = CreateCloseAccessibilityDescriptor();
        }

        public AccessibilityDescriptor CloseAccessibilityDescriptor
        {
            get { return _closeAccessibilityDescriptor; }
            private set
            {
                // The static Equals accepts a null current value, so the first assignment from the
                // constructor goes through and raises a notification.
                if (Equals(_closeAccessibilityDescriptor, value))
                {
                    return;
                }

                _closeAccessibilityDescriptor = value;
                RaisePropertyChanged();
            }
        }

        private AccessibilityDescriptor CreateCloseAccessibilityDescriptor()
        {
            return new AccessibilityDescriptor
            {
                Label = Strings.Accessibility_Close
            };
        }

        /// <summary>
        /// No view model property feeds the descriptor, so nothing is rebuilt here.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
        }
    }
}
