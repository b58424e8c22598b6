/*
 * Asynchronous data access for the upsell picker, which loads the available upsell items and
 * selects one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.Framework.Views.Interactor;

namespace WelneRo.Framework.Ordering.Upsells.Views;

public interface IUpsellPickerInteractor : IInteractor
{
    Task SelectUpsellAsync(UpsellItem item);

    Task<IReadOnlyCollection<UpsellItem>> GetUpsellsAsync();
}
