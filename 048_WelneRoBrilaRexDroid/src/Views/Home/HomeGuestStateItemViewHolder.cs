/*
 * Shows the guest state inside one row of the home list: the constructor wraps the row's
 * alternative screen state view in a nested view holder, and Bind ties that holder's view model to
 * the item's GuestStateViewModel.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;
using WelneRo.Framework.Views;

namespace WelneRo.BrilaRex.Droid.Views.Home
{
    public class HomeGuestStateItemViewHolder : RecyclerViewBindableItemViewHolder<HomeViewModel, HomeGuestStateItemViewModel>
    {
        public HomeGuestStateItemViewHolder(View itemView) : base(itemView)
        {
            // The state view is looked up once when the holder is created, not again on each bind.
            var stateViewContainer = itemView.FindViewById<AlternativeScreenStateComponent>(Resource.Id.AltScreenState);
            HomeGuestStateViewHolder = new AlternativeScreenStateComponentViewHolder(stateViewContainer);
        }

        public AlternativeScreenStateComponentViewHolder HomeGuestStateViewHolder { get; }

        public override void Bind(BindingSet<HomeGuestStateItemViewModel> bindingSet)
        {
            // Keeps the inherited item bindings, then adds the nested state binding.
            base.Bind(bindingSet);

            bindingSet
                .Bind(HomeGuestStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.GuestStateViewModel);
        }
    }
}
