/*
 * Binds the welcome screen's three-way section selector. Each SectionButton's click runs its own
 * open command on WelcomeViewModel. The view model's SelectedHeaderSection flows back through a
 * custom binding into ChangeSectionSelection, which marks the matching button as selected. The
 * holder only reflects the selection state and never picks a section itself.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Droid.Bindings;
using WelneRo.Mitenex.Droid.Views.Shared.Controls;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Droid.Views.Welcome
{
	public class WelcomeSectionSelectorViewHolder : RecyclerViewBindableItemViewHolder<WelcomeViewModel, WelcomeSectionSelectorViewModel>
	{
		public WelcomeSectionSelectorViewHolder(View itemView) : base(itemView)
		{
			MenuSectionButton = itemView.FindViewById<SectionButton>(Resource.Id.sbtn_welcome_menu);
			RecentsSectionButton = itemView.FindViewById<SectionButton>(Resource.Id.sbtn_welcome_recents);
			FavoritesSectionButton = itemView.FindViewById<SectionButton>(Resource.Id.sbtn_welcome_favorites);
		}

		private SectionButton MenuSectionButton { get; }
		private SectionButton RecentsSectionButton { get; }
		private SectionButton FavoritesSectionButton { get; }

		/// <summary>
		/// Sets each button's IsSelected from its own comparison, so exactly one button is selected
		/// for Menu, Recents or Favorites, and none for any other value.
		/// </summary>
		public void ChangeSectionSelection(WelcomeSection selectedSection)
		{
			MenuSectionButton.IsSelected = selectedSection == WelcomeSection.Menu;
			RecentsSectionButton.IsSelected = selectedSection == WelcomeSection.Recents;
			FavoritesSectionButton.IsSelected = selectedSection == WelcomeSection.Favorites;
		}

		public override void Bind(BindingSet<WelcomeViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet
				.Bind(MenuSectionButton)
				.For(v => v.ClickBinding())
				.To(vm => vm.OpenMenuCommand);

			bindingSet
				.Bind(RecentsSectionButton)
				.For(v => v.ClickBinding())
				.To(vm => vm.OpenRecentsCommand);

			bindingSet
				.Bind(FavoritesSectionButton)
				.For(v => v.ClickBinding())
				.To(vm => vm.OpenFavoritesCommand);

			// Binds the holder itself as the target, so each change to SelectedHeaderSection
			// reaches ChangeSectionSelection.
			bindingSet
				.Bind(this)
				.For(v => v.ChangeSectionSelectionBinding())
				.To(vm => vm.SelectedHeaderSection);
		}
	}
}
