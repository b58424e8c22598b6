using Android.Widget;
using FlexiMvvm.Bindings;
using System;

namespace WelneRo.Framework.Presentation.Views
{
    public static class SwitchBindingsExtension
    {
        /// <summary>Switch check change.</summary>
        ///
        /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        public static TargetItemBinding<Switch, object> CheckedChange(
            this IItemReference<Switch> viewReference)
        {
            if (viewReference == null)
                throw new ArgumentNullException(nameof(viewReference));
            // Can-execute changes are ignored, so the switch's appearance does not follow the
            // command's state.
            return new SwitchValueChangedBinding(viewReference, (view, canExecuteCommand) => {});
        }
    }
}
