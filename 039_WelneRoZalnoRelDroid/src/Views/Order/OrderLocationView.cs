/*
 * Wraps an already inflated view and exposes its NavigationButton with a fixed "picking up"
 * header. The constructor rejects a null root view.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Common.Resources;

using LocalGuard = WelneRo.Framework.Infrastructure.Utils.Guard;

namespace WelneRo.ZalnoRel.Droid.Views.Order
{
    public class OrderLocationView
    {
        private readonly View _rootView;

        public OrderLocationView(View rootView)
        {
            LocalGuard.NotNull(rootView, nameof(rootView));

            _rootView = rootView;

            // If the layout has no view with this id, FindViewById returns null and setting Header
            // on the next line throws.
            NavigationButton = _rootView.FindViewById<NavigationButton>(Resource.Id.NavigationButton);
            NavigationButton.Header = Strings.OrderLocation_PickingUp_Title;
        }

        public NavigationButton NavigationButton { get; private set; }
    }
}
