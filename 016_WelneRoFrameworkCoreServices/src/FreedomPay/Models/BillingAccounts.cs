using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod;

namespace WelneRo.Framework.Core.Services.FreedomPay.Models
{
    /// <summary>
    /// Модель для информации о платежных аккаунтах
    /// </summary>
    public class BillingAccounts
    {
        private IReadOnlyCollection<BillingAccountModel> _items;

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="BillingAccounts"/>.
        /// </summary>
        public BillingAccounts()
        {
        }

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="BillingAccounts"/>.
        /// </summary>
        /// <param name="billingAccountModels">Платежные аккаунты</param>
        public BillingAccounts(IEnumerable<BillingAccountModel> billingAccountModels)
        {
            // ToList takes a snapshot, so later changes to the source sequence are not seen.
            Items = billingAccountModels?.ToList();
        }

        /// <summary>
        /// Внешние платежные аккаунты пользователя
        /// </summary>
        public IReadOnlyCollection<BillingAccountModel> Items
        {
            // The getter never returns null: an unset or null value is replaced by an empty list
            // on first read. The empty constructor and a null argument both give an empty
            // collection.
            get => _items ?? (_items = new List<BillingAccountModel>());
            set => _items = value;
        }
    }
}
