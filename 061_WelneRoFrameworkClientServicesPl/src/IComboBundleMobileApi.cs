/*
 * Asynchronous platform calls that create or fetch a combo bundle. Both return the platform
 * IBundle, which ComboBundleMapper converts into the framework model.
 */
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Client.Services.Platform
{
    public interface IComboBundleMobileApi
    {
        /// <summary>
        /// Takes the framework request type directly, not ICreateBundle.
        /// </summary>
        Task<IBundle> CreateBundleAsync(CreateComboBundleRequest model, CancellationToken cancellationToken = default);

        Task<IBundle> GetBundleAsync(RetrieveComboBundleRequest request, CancellationToken cancellationToken = default);
    }
}
