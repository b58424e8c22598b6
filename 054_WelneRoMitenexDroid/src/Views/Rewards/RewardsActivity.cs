/*
 * Hosts the rewards screen as a standalone activity. It inflates a host layout. On resume, it
 * places a RewardsFragment built from the view model's parameters into the content container,
 * unless a fragment is already there. The toolbar home button closes the activity.
 */
using System.Diagnostics.CodeAnalysis;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Views;
using WelneRo.Mitenex.Droid.Views.Base;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Rewards;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    [Activity]
    public class RewardsActivity : AppCompatActivityBase<RewardsHostViewModel, RewardsParameters>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_rewards_host);
        }

        protected override void OnResume()
        {
            base.OnResume();
            var fragment = SupportFragmentManager.FindFragmentById(Resource.Id.content);
            // After the activity is recreated, the fragment manager restores the earlier fragment
            // into this container. This check keeps a second copy from being stacked on top of it.
            if (fragment == null)
            {
                SupportFragmentManager.BeginTransaction()
                    .Add(Resource.Id.content, RewardsFragment.NewInstance(ViewModel.Parameters))
                    .Commit();
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
