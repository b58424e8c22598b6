using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders
{
    /// <summary>
    /// Opens the recent orders screen; it carries no values.
    /// </summary>
    public class RecentOrdersParameters : Parameters
    {
    }
}
