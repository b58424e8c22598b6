using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;

namespace WelneRo.Framework.Core.Services.Curbside
{
    /// <summary>
    /// Loads the current user's cars.
    /// </summary>
    public interface IGetCarsCommand
    {
        /// <summary>
        /// Retrieves all user cars.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of CarsState.</returns>
        Task<CarsState> Invoke(CancellationToken cancellationToken = default);
    }
}
