/*
 * Shows a short summary of a customization as a horizontal strip of modifier cells. The
 * constructor creates a ModifierInfoItemsRecyclerAdapter once and attaches it to the modifiers
 * list. Bind then feeds the view model's Modifiers collection into that adapter. Setting a null
 * view model collapses the whole view.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationShort;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationShort
{
    public class CustomizationShortInfoViewHolder : ViewHolderBase<View, CustomizationShortInfoViewModel>
    {
        public CustomizationShortInfoViewHolder(Context context, View view) : base(view)
        {
            ModifiersRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.modifiers_recycler);

            // The adapter is given the RecyclerView it serves. It is set up once here, so later
            // bindings only replace its items, not the adapter.
            ModifiersAdapter = new ModifierInfoItemsRecyclerAdapter(ModifiersRecyclerView);

            ModifiersRecyclerView.SetLayoutManager(new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false));
            ModifiersRecyclerView.SetAdapter(ModifiersAdapter);
        }

        private RecyclerView ModifiersRecyclerView { get; }

        private ModifierInfoItemsRecyclerAdapter ModifiersAdapter { get; }

        public override void SetViewModel(CustomizationShortInfoViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            // Gone rather than Invisible, so a missing summary takes no layout space.
            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<CustomizationShortInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ModifiersAdapter).For(v => v.ItemsBinding())
                .To((CustomizationShortInfoViewModel vm) => vm.Modifiers);
        }
    }
}
