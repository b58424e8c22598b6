/*
 * Hosts a drawer side menu and one content frame whose fragment the view model swaps during
 * navigation. OnCreate sets up the drawer, a back-stack listener and the close-menu interaction.
 * OnNewIntent marks a re-delivered launch so that SetRootContent rebuilds the root even when the
 * same fragment type is already shown, and OnStart clears that mark. Root content is placed after
 * the whole back stack is popped and is pushed onto the stack unless it is the default item, so an
 * emptied stack resets the selection to the default. Date picker results are relayed as an event,
 * and the post-notifications permission result goes to a stored callback.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Presentation.Views.SideBar;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.Mitenex.Application.Analytics;
using WelneRo.Mitenex.Droid.Views.Base;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace WelneRo.Mitenex.Droid.Views.SideBar
{
    /// <summary>
    /// SingleTop makes an instance already at the top of the task receive OnNewIntent instead of a
    /// new activity being created.
    /// </summary>
    [Activity(LaunchMode = LaunchMode.SingleTop, Label = "")]
    public class SideBarActivity : BindableAppCompatActivityBase<SideBarViewModel, SideBarParameters>, ISideBarActivity,
        WelneRo.Framework.Presentation.Views.IFragmentActivity, IFrameworkDatePickerHost, IFrameworkDatePickerListener,
        WelneRo.Framework.PushNotifications.Droid.IPushNotificationPermissionCallbackActivity
    {
        private DrawerLayout _drawerLayout = null!;
        /// <summary>
        /// Stays null until SetupPushNotificationsPermissionCallback runs, and until then
        /// permission results are dropped. Each call replaces the previous callback.
        /// </summary>
        private Action<Permission>? _permissionResultCallBack;

        public event EventHandler<FrameworkPickerDateSetEventArgs>? PickerDateSet;
        
        /// <summary>
        /// True from OnNewIntent until the next OnStart. SetRootContent reads it to force a
        /// replacement.
        /// </summary>
        public bool IsHandlingNewIntent { get; private set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_side_bar);

            _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout)!;

            // Lets the selection be reset to the default item whenever the back stack empties.
            SupportFragmentManager.BackStackChangedWeakSubscribe(SupportFragmentManager_BackStackChanged);

            ViewModel.CloseMenuInteraction.RequestedWeakSubscribe(CloseMenuInteraction_Requested);

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.activityIndicatorView);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        public override void Bind(BindingSet<SideBarViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }

        protected override void OnNewIntent(Intent? intent)
        {
            base.OnNewIntent(intent);

            IsHandlingNewIntent = true;

            // With no parameters nothing is navigated, but IsHandlingNewIntent still stays true
            // until OnStart.
            var parameters = intent.GetParameters<SideBarParameters>();

            if (parameters != null)
            {
                var itemNavigationParameters = new SideBarItemNavigationParameters(parameters.ItemToSelect)
                {
                    RecentsAndFavoritesParameters = new WelneRo.Framework.Presentation.Views.RecentsAndFavorites.RecentsAndFavoritesParameters(parameters.RecentsAndFavoritesItem)
                };
                
                ViewModel.NavigateToItemCommand.Execute(itemNavigationParameters);
            } 
        }

        protected override void OnStart()
        {
            // Ends the window opened by OnNewIntent, so later SetRootContent calls for the current
            // fragment type only close the menu.
            IsHandlingNewIntent = false;

            base.OnStart();
        }
        
        public override void OnBackPressed()
        {
            // Back first closes an open drawer. Normal back navigation runs only when the drawer
            // was already closed.
            var menuClosed = TryCloseMenu();

            if (!menuClosed)
            {
                base.OnBackPressed();
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var menuItemId = item.ItemId;

            if (menuItemId == Resource.Id.hamburgerMenu)
            {
                OpenMenu();
            }

            // The base handler still runs for every item, including the hamburger item.
            return base.OnOptionsItemSelected(item);
        }
        
        public override bool DispatchTouchEvent(MotionEvent? ev)
        {
            // The event is dispatched first so the touched view handles it before the keyboard may
            // be hidden.
            var result = base.DispatchTouchEvent(ev);

            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);
            
            return result;
        }
        
        public void SetRootContent<TFragment>(Func<TFragment> fragmentFactory, SideBarMenuItem item) 
            where TFragment : Fragment
        {
            var content = GetContent();

            // For example, if the frame already shows the fragment type of the picked item, no
            // transaction runs and only the menu closes. During new-intent handling, the same type
            // is still replaced so the new parameters take effect.
            if (!(content is TFragment) || IsHandlingNewIntent)
            {
                PopBackStackToRootContent();

                // The default item is not added to the stack. Backing out of any other root item
                // pops its entry, which brings the count to zero and lets the back-stack handler
                // reselect the default.
                SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.contentFrameLayout, fragmentFactory())
                    .AddToBackStackIf(item != ViewModel.DefaultItem)
                    .Commit();

                // Runs only when content was actually replaced.
                ViewModel.SelectedItem = item;
            }
            
            CloseMenu();
        }
        
        public void PopBackStackToRootContent()
        {
            // A null name with the inclusive flag pops every entry, leaving only content that was
            // added without a back-stack entry.
            SupportFragmentManager.PopBackStack(null, AndroidX.Fragment.App.FragmentManager.PopBackStackInclusive);
        }

        public Fragment GetContent()
        {
            return SupportFragmentManager.FindFragmentById(Resource.Id.contentFrameLayout);
        }
        
        public void SetContent(Fragment fragment, bool addToBackStack, string? backStackEntryName = null)
        {
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.contentFrameLayout, fragment)
                .AddToBackStackIf(addToBackStack, backStackEntryName)
                .Commit();
        }

        public void PopBackStackToContent(string backStackEntryName)
        {
            // Flag 0 pops down to the named entry but keeps that entry itself.
            SupportFragmentManager.PopBackStack(backStackEntryName, 0);
        }

        public void OpenMenu()
        {
            // The drawer is attached at the end edge, so both opening and closing use
            // GravityCompat.End.
            _drawerLayout.OpenDrawer(GravityCompat.End);

            Analytics.Current.TrackMainNavigation(null, "hamburger_menu");
        }
        
        public void CloseMenu()
        {
            TryCloseMenu();
        }
        
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (permissions.Contains(Android.Manifest.Permission.PostNotifications))
            {
                // The grant results array lines up with the permissions array, so the same index
                // gives this permission's result.
                var postNotificationsPermissionIndex = permissions.ToList().IndexOf(Android.Manifest.Permission.PostNotifications);
                _permissionResultCallBack?.Invoke(grantResults[postNotificationsPermissionIndex]);
            }
        }

        private bool TryCloseMenu()
        {
            var isClosed = false;
            
            if (_drawerLayout.IsDrawerOpen(GravityCompat.End))
            {
                _drawerLayout.CloseDrawer(GravityCompat.End);
                // Returns true only when this call closed an open drawer, which lets OnBackPressed
                // decide whether to consume the press.
                isClosed = true;
            }

            return isClosed;
        }

        private void SupportFragmentManager_BackStackChanged(object? sender, EventArgs e)
        {
            //Fix for side bar title not updating in some cases, e.g. from order recent.
            if (SupportFragmentManager.BackStackEntryCount == 0)
            {
                // An empty stack means only root content remains, so the selection falls back to
                // the default item.
                ViewModel.SelectedItem = ViewModel.DefaultItem;
            }
        }
        
        private void CloseMenuInteraction_Requested(object? sender, EventArgs e)
        {
            CloseMenu();
        }

        public void OnPickerDateSet(string? datePickerTag, DateTime date)
        {
            // The picker tag is forwarded so subscribers can tell which picker produced the date.
            PickerDateSet?.Invoke(this, new FrameworkPickerDateSetEventArgs(datePickerTag, date));
        }

        public void SetupPushNotificationsPermissionCallback(Action<Permission> permissionResultCallBack)
        {
            _permissionResultCallBack = permissionResultCallBack;
        }
    }
}
