/*
 * Product details interactor contract. Init takes the view model, a CurrentProductInfo stream and
 * disposables in a single call, rather than splitting them across Init and Activate. Products are
 * fetched by a long location id and a string product id. Back navigation takes an isProductChanged
 * flag.
 */
using WelneRo.Framework.Presentation.Views;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    public interface IProductDetailsInteractor : IInteractor
    {
        void Init(ProductDetailsViewModel viewModel, IObservable<CurrentProductInfo> productChanged, ICollection<IDisposable> lifecycleDisposable);

        Task<Product> GetProductAsync(long locationId, string productId, CancellationToken cancellationToken = default);

        /// <summary>
        /// The static type of the request, add or update, selects this overload or the next one at
        /// compile time.
        /// </summary>
        Task ApplyProductAsync(AddProductRequest addProductRequest, CancellationToken cancellationToken = default);

        Task ApplyProductAsync(UpdateProductRequest updateProductRequest, CancellationToken cancellationToken = default);

        Task NavigateBackAsync(bool isProductChanged);
    }
}
