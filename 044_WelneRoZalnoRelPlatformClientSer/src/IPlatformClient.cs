using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService;

namespace WelneRo.ZalnoRel.Platform.Client.Services
{
    /// <summary>
    /// Groups the client for each backend service behind one entry point.
    /// </summary>
    public interface IPlatformClient
    {
        /// <summary>
        /// Gets the users service API.
        /// </summary>
        /// <value>
        /// The users service API.
        /// </value>
        IUsersServiceAPI UsersService { get; }

        /// <summary>
        /// Gets the locations service API.
        /// </summary>
        /// <value>
        /// The locations service API.
        /// </value>
        ILocationsServiceAPI LocationsService { get; }

        /// <summary>
        /// Gets the menus service API.
        /// </summary>
        /// <value>
        /// The menus service API.
        /// </value>
        IMenusServiceAPI MenuService { get; }

        /// <summary>
        /// Gets the orders service API.
        /// </summary>
        /// <value>
        /// The orders service API.
        /// </value>
        IOrdersServiceAPI OrdersService { get; }

        /// <summary>
        /// Gets the profiles service API.
        /// </summary>
        /// <value>
        /// The profiles service API.
        /// </value>
        IProfilesServiceAPI ProfileService { get; }

        /// <summary>
        /// Gets the recommendation service API.
        /// </summary>
        /// <value>
        /// The recommendation service API.
        /// </value>
        IRecommendationServiceAPI RecommendationService { get; }
    }
}
