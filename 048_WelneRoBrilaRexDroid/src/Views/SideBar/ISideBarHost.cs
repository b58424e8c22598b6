namespace WelneRo.BrilaRex.Droid.Views.SideBar
{
    /// <summary>
    /// A screen that holds the side bar menu, which its content fragments can open.
    /// </summary>
    public interface ISideBarHost
    {
        void OpenDrawer();
    }
}
