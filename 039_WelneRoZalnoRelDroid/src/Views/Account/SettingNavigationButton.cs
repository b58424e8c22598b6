/*
 * Navigation button for the account settings screen that restyles its header text once base
 * initialization has finished.
 */
namespace WelneRo.ZalnoRel.Droid.Views.Account;

using Android.Content;
using Android.Util;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

public class SettingNavigationButton : NavigationButton
{
    public SettingNavigationButton(Context context, IAttributeSet? attrs)
        : base(context, attrs)
    {
    }

    protected override void AfterInit()
    {
        base.AfterInit();
        // Set after base.AfterInit so it follows the base setup.
        this.HeaderTextView.SetTextAppearance(Resource.Style.styleBoldBlack14);
    }
}
