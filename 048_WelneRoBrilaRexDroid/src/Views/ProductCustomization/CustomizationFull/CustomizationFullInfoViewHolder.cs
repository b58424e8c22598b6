/*
 * Shows a product's full customization panel, with a horizontal strip of group anchors above a
 * vertical, sectioned list of modifiers. The constructor connects both RecyclerViews to their
 * adapters and layout managers. Bind fills the anchors from ModifierGroups and the list from
 * Modifiers, and sends anchor taps to ModifierGroupSelectedCommand. When the view model raises
 * GroupSelectionInteraction, GroupSelected scrolls the modifier list to the matching section, so
 * the anchors and the sections must be in the same order.
 */
using System;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Droid.Views.Shared.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationFull;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationFull
{
    public class CustomizationFullInfoViewHolder : ViewHolderBase<View, CustomizationFullInfoViewModel>
    {
        #region Init

        public CustomizationFullInfoViewHolder(Context context, View view) : base(view)
        {
            AnchorsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.anchorsCatalogue);
            AnchorsAdapter = new CustomizationGroupAnchorsRecyclerAdapter(AnchorsRecyclerView);
            // Anchors scroll sideways in their natural order, not reversed.
            AnchorsRecyclerView.SetLayoutManager(new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false));
            AnchorsRecyclerView.SetAdapter(AnchorsAdapter);

            ModifiersRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.modifiersCatalogue);
            ModifiersAdapter = new CustomizationItemsRecyclerAdapter(ModifiersRecyclerView);
            // This manager is kept in a property instead of a local because GroupSelected later
            // calls SmoothScrollToSection on this same instance.
            ModifiersLayout = new CustomPlainLinearLayoutManager(
                context,
                LinearLayoutManager.Vertical,
                false);
            ModifiersRecyclerView.SetLayoutManager(ModifiersLayout);
            ModifiersRecyclerView.SetAdapter(ModifiersAdapter);
        }

        #endregion

        #region Properties

        private RecyclerView AnchorsRecyclerView { get; }
        private CustomizationGroupAnchorsRecyclerAdapter AnchorsAdapter { get; }
        private RecyclerView ModifiersRecyclerView { get; }
        private CustomizationItemsRecyclerAdapter ModifiersAdapter { get; }
        private CustomPlainLinearLayoutManager ModifiersLayout { get; }

        #endregion

        #region Methods

        /// <summary>
        /// A null view model hides the whole panel with Gone and skips the subscription. A non-null
        /// one shows the panel and hooks GroupSelected to the group selection interaction.
        /// </summary>
        public override void SetViewModel(CustomizationFullInfoViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            if (viewModel != null)
            {
                viewModel
                    .GroupSelectionInteraction
                    .RequestedWeakSubscribe(GroupSelected);
            }

            View.Visibility = viewModel != null ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void Bind(BindingSet<CustomizationFullInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each entry of ModifierGroups becomes an anchor cell, and its position in that
            // collection is the section number that GroupSelected later scrolls to.
            bindingSet.Bind(AnchorsAdapter)
                      .For(v => v.ItemsBinding())
                      .To(vm => vm.ModifierGroups);

            // Tapping an anchor invokes ModifierGroupSelectedCommand.
            bindingSet.Bind(AnchorsAdapter)
                      .For(v => v.ItemClickedBinding())
                      .To(vm => vm.ModifierGroupSelectedCommand);

            bindingSet.Bind(ModifiersAdapter)
                      .For(v => v.GroupedItemsBinding())
                      .To(vm => vm.Modifiers);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs when the view model raises GroupSelectionInteraction, and finds the requested group
        /// by its position in ModifierGroups.
        /// </summary>
        private void GroupSelected(
            object sender,
            InteractionRequestedEventArgs<ProductCustomizationGroupViewModel> e)
        {
            var groupViewModel = e.Request;
            // The anchor index is also used as the section index in Modifiers. Picking the third
            // group gives 2, and the list scrolls to section 2, so both collections must list the
            // groups in the same order.
            var section = ViewModel.ModifierGroups.IndexOf(groupViewModel);
            ModifiersLayout.SmoothScrollToSection(ModifiersRecyclerView, section);
        }

        #endregion
    }
}
