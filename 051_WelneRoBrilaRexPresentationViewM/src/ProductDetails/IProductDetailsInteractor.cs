/*
 * Defines what the product details view model needs from an interactor. Init binds the view model
 * and its product stream and must be called first. The two ApplyProductAsync overloads add or
 * update a product, NavigateBackAsync leaves the screen, and GetProductAsync loads a product for a
 * location.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    public interface IProductDetailsInteractor : IInteractor
    {
        void Init(
            ProductDetailsViewModel viewModel,
            IObservable<CurrentProductInfo> productChanged,
            ICollection<IDisposable> lifecycleDisposable);

        Task ApplyProductAsync(AddProductRequest addProductRequest, CancellationToken cancellationToken = default);

        Task ApplyProductAsync(UpdateProductRequest updateProductRequest, CancellationToken cancellationToken = default);

        Task NavigateBackAsync(bool isProductChanged);

        Task<Product> GetProductAsync(long locationId, string productId, CancellationToken cancellationToken = default);
    }
}
