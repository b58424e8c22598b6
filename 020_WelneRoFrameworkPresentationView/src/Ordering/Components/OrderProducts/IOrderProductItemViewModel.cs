/*
 * An order line as a view model: its id, cart product id, read-only and favorite flags, name,
 * price and underlying OrderProduct, with change notification.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;

using System.ComponentModel;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
    public interface IOrderProductItemViewModel : IViewModel, INotifyPropertyChanged
    {
        public string Id { get; }

        public long CartProductId { get; }

        public bool IsReadonly { get; }
        
        public bool IsFavorite { get; }

        public string Name { get; }

        public double Price { get; }

        public OrderProduct OrderProduct { get; }
	}
}
