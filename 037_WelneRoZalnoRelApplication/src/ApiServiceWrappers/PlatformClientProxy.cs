/*
 * Builds an IPlatformClient whose six service properties are proxy objects, each constructed over
 * the same inner IPlatformClient, connectivity and exception mapper. The error response handler
 * differs by service. All six are created once in the constructor and exposed through get-only
 * properties, so they never change afterwards.
 */
using WelneRo.Framework.ApiClient;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.ZalnoRel.Application.Services.Loyalty.ErrorHandlers;
using WelneRo.ZalnoRel.Application.Services.Order.ErrorHandlers;
using WelneRo.ZalnoRel.Application.Services.User.ErrorHandlers;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Application.ApiServiceWrappers
{
	public class PlatformClientProxy : IPlatformClient
	{
		/// <summary>
		/// Users get the user handler, orders the order handler and profiles the loyalty handler,
		/// while locations, menus and recommendations share the general IErrorResponseHandler.
		/// </summary>
		public PlatformClientProxy(
			IPlatformClient platformClient,
			IConnectivity connectivity,
			IApiExceptionMapper apiExceptionMapper,
			IErrorResponseHandler errorResponseHandler,
			IUserErrorResponseHandler userErrorResponseHandler,
			ILoyaltyErrorResponseHandler loyaltyErrorResponseHandler,
			IOrderErrorResponseHandler orderErrorResponseHandler)
		{
			UsersService = new UserServiceProxy(platformClient, connectivity, apiExceptionMapper, userErrorResponseHandler);
			LocationsService = new LocationsServiceProxy(platformClient, connectivity, apiExceptionMapper, errorResponseHandler);
			MenuService = new MenusServiceProxy(platformClient, connectivity, apiExceptionMapper, errorResponseHandler);
			OrdersService = new OrdersServiceProxy(platformClient, connectivity, apiExceptionMapper, orderErrorResponseHandler);
			ProfileService = new ProfilesServiceProxy(platformClient, connectivity, apiExceptionMapper, loyaltyErrorResponseHandler);
			RecommendationService = new RecommendationServiceProxy(platformClient, connectivity, apiExceptionMapper, errorResponseHandler);
		}

		public IUsersServiceAPI UsersService { get; }

		public ILocationsServiceAPI LocationsService { get; }

		public IMenusServiceAPI MenuService { get; }

		/// <summary>
		/// Holds the OrdersServiceProxy, so order calls made through this client pass through its
		/// ExecuteAsync wrapping.
		/// </summary>
		public IOrdersServiceAPI OrdersService { get; }

		public IProfilesServiceAPI ProfileService { get; }

		public IRecommendationServiceAPI RecommendationService { get; }


	}
}
