using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using System.ComponentModel;

namespace WelneRo.Framework.Presentation.Views.Ordering.RecentOrders
{
    /// <summary>
    /// Defines a recent orders View Model contract.
    /// </summary>
    public interface IRecentOrdersViewModel :
        IViewModel,
        INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the command for executing the re-order logic.
        /// </summary>
        Command<RecentOrderItemViewModel> ReorderCommand { get; }
    }
}
