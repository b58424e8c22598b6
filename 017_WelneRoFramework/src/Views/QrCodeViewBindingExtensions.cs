/*
 * Binds a string to QrCodeView.SetContentAsync; the returned task is passed to FireAndForget
 * rather than awaited, so the binding does not wait for it.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

using WelneRo.Framework;

namespace WelneRo.Framework.Views
{
    public static class QrCodeViewBindingExtensions
    {
        public static TargetItemBinding<QrCodeView, string> SetContentBinding(
            this IItemReference<QrCodeView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<QrCodeView, string>(
                viewReference, (view, content) => view.SetContentAsync(content).FireAndForget(), () => nameof(QrCodeView.SetContentAsync));
        }
    }
}
