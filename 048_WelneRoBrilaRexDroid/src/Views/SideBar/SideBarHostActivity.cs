using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;

namespace WelneRo.BrilaRex.Droid.Views.SideBar
{
    /// <summary>
    /// Main screen after sign-in: one content area for the side bar entries (home, menu, rewards,
    /// recents, profile) and the side bar menu over it, opened from the content's hamburger
    /// button or toolbar item and closed when an entry is chosen.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class SideBarHostActivity : BindableAppCompatActivityBase<SideBarViewModel, SideBarParameters>, ISideBarHost,
        IFrameworkDatePickerHost, IFrameworkDatePickerListener
    {
        private View MenuContainer { get; set; }

        private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        public event EventHandler<FrameworkPickerDateSetEventArgs> PickerDateSet;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_side_bar_host);

            MenuContainer = FindViewById(Resource.Id.side_bar_host_menu_container);

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.side_bar_host_activity_indicator);
            ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, FindViewById(Resource.Id.side_bar_host_content));

            // On recreation the fragment manager restores the menu itself.
            if (savedInstanceState == null)
            {
                SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.side_bar_host_menu_container, new SideBarMenuFragment())
                    .Commit();
            }
        }

        public override void Bind(BindingSet<SideBarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }

        protected override void OnResume()
        {
            base.OnResume();

            ViewModel.CloseMenuInteraction.Requested += CloseMenuInteraction_Requested;
        }

        protected override void OnPause()
        {
            base.OnPause();

            ViewModel.CloseMenuInteraction.Requested -= CloseMenuInteraction_Requested;
        }

        public void OpenDrawer()
        {
            MenuContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Each content screen sets its toolbar as the action bar; the hamburger item shown there
        /// opens the side bar menu.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            menu.Add(0, Resource.Id.hamburgerButton, 0, Strings.Accessibility_SideBarMenu_Text);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.hamburgerButton)
            {
                OpenDrawer();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Shows the fragment of a side bar entry as the content and closes the menu. With
        /// addToBackstack false the former content cannot be reached with Back.
        /// </summary>
        public void SetRootContent<TFragment>(Func<TFragment> fragmentFactory, SideBarMenuItem item, bool addToBackstack)
            where TFragment : Fragment
        {
            if (!addToBackstack)
            {
                SupportFragmentManager.PopBackStack(null, FragmentManager.PopBackStackInclusive);
            }

            SetContent(fragmentFactory(), addToBackstack);
            ViewModel.SelectedItem = item;
        }

        /// <summary>
        /// Shows the fragment as the content, on top of the back stack when asked, and closes the
        /// menu.
        /// </summary>
        public void SetContent(Fragment fragment, bool addToBackstack)
        {
            var transaction = SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.side_bar_host_content, fragment);

            if (addToBackstack)
            {
                transaction.AddToBackStack(null);
            }

            transaction.Commit();
            CloseDrawer();
        }

        /// <summary>
        /// Passes a date chosen in a content fragment's date picker on to the fields listening.
        /// </summary>
        public void OnPickerDateSet(string datePickerTag, DateTime date)
        {
            PickerDateSet?.Invoke(this, new FrameworkPickerDateSetEventArgs(datePickerTag, date));
        }

        private void CloseDrawer()
        {
            MenuContainer.Visibility = ViewStates.Gone;
        }

        private void CloseMenuInteraction_Requested(object sender, EventArgs e)
        {
            CloseDrawer();
        }

        /// <summary>
        /// Back closes an open menu first.
        /// </summary>
        public override void OnBackPressed()
        {
            if (MenuContainer.Visibility == ViewStates.Visible)
            {
                CloseDrawer();
                return;
            }

            base.OnBackPressed();
        }
    }
}
