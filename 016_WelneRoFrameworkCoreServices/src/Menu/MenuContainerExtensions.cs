using System;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Контейнер для регистрации зависимостей сервиса меню
    /// </summary>
    public static class MenuContainerExtensions
    {
        /// <summary>
        /// Подключить сервис меню
        /// </summary>
        /// <param name="ioc">IoC-контейнер</param>
        /// <param name="getMenuInvoker">Фабрика создания <see cref="IGetMenuPlatformInvoker"/></param>
        /// <param name="getCoreMenuInvoker">Фабрика создания <see cref="IGetCoreMenuPlatformInvoker"/></param>
        public static ISimpleIoc ConfigureMenuUsingCustomInvokers(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IGetMenuPlatformInvoker> getMenuInvoker,
            Func<IServiceProvider, IGetCoreMenuPlatformInvoker> getCoreMenuInvoker)
        {
            // Registration order does not matter for resolution, because every factory is lazy and
            // runs on first Get.
            ioc.RegisterGetMenuInvoker(getMenuInvoker);
            ioc.RegisterGetCoreMenuInvoker(getCoreMenuInvoker);
            // The repository and services are built from ioc directly rather than from the
            // container argument, so they resolve from this same container.
            ioc.ConfigureMenuRepository(container => new MenuRepository(
                                            ioc.Get<IConnectivityService>(),
                                            ioc.Get<ICacheFactory>(),
                                            ioc.Get<ILoggerFactory>(),
                                            ioc.Get<Core.ErrorResponseHandler.IErrorResponseHandler>(),
                                            getMenuInvoker(ioc),
                                            getCoreMenuInvoker(ioc)));
            ioc.ConfigureMenuService(container =>
                                         new MenuService(
                                             ioc.Get<IMenuRepository>(),
                                             ioc.Get<ILoggerFactory>()));

            // The category name provider needs IGetOrderingStateCommand and
            // IDefaultOrderModeContainer to be registered elsewhere before it is first resolved.
            ioc.ConfigureProductCategoryNameProvider(container =>
                                                         new ProductCategoryNameProvider(
                                                             ioc.Get<IMenuService>(),
                                                             ioc.Get<IGetOrderingStateCommand>(),
                                                             ioc.Get<IDefaultOrderModeContainer>()));
            return ioc;
        }

        /// <summary>
        /// Регистрация фабрики создания <see cref="IGetMenuPlatformInvoker"/>
        /// </summary>
        /// <param name="ioc">Контейнер внедрения зависимостей.</param>
        /// <param name="platformInvoker">Фабрика создания <see cref="IGetMenuPlatformInvoker"/></param>
        public static ISimpleIoc RegisterGetMenuInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IGetMenuPlatformInvoker> platformInvoker)
        {
            // Reuse.Singleton means the factory runs once, on first resolution, and that instance
            // is then shared.
            ioc.Register(() => platformInvoker(ioc), Reuse.Singleton);
            return ioc;
        }

        /// <summary>
        /// Регистрация фабрики создания <see cref="IGetCoreMenuPlatformInvoker"/>
        /// </summary>
        /// <param name="ioc">Контейнер внедрения зависимостей.</param>
        /// <param name="platformInvoker">Фабрика создания <see cref="IGetCoreMenuPlatformInvoker"/></param>
        public static ISimpleIoc RegisterGetCoreMenuInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IGetCoreMenuPlatformInvoker> platformInvoker)
        {
            ioc.Register(() => platformInvoker(ioc), Reuse.Singleton);
            return ioc;
        }

        /// <summary>
        /// Регистрация фабрики создания <see cref="IMenuRepository"/>
        /// </summary>
        /// <param name="ioc">Контейнер внедрения зависимостей.</param>
        /// <param name="repository">Фабрика создания <see cref="IMenuRepository"/></param>
        public static ISimpleIoc ConfigureMenuRepository(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IMenuRepository> repository)
        {
            ioc.Register(() => repository(ioc), Reuse.Singleton);
            return ioc;
        }

        /// <summary>
        /// Настроить фабрику создания <see cref="IMenuService"/> и <see cref="IGetCategoryCommand"/>
        /// </summary>
        /// <param name="ioc">Контейнер внедрения зависимостей.</param>
        /// <param name="service">Фабрика создания <see cref="IMenuService"/></param>
        public static ISimpleIoc ConfigureMenuService(this ISimpleIoc ioc, Func<IServiceProvider, IMenuService> service)
        {
            ioc.Register(() => service(ioc), Reuse.Singleton);
            // The category command is registered alongside the service, so replacing the service
            // factory keeps the command pointing at whatever IMenuService resolves to.
            ioc.Register<IGetCategoryCommand>(() => new GetCategoryCommand(ioc.Get<IMenuService>()), Reuse.Singleton);
            return ioc;
        }

        /// <summary>
        /// Настроить фабрику создания <see cref="IProductCategoryNameProvider"/>
        /// </summary>
        /// <param name="ioc">Контейнер внедрения зависимостей</param>
        /// <param name="provider">Фабрика создания <see cref="IProductCategoryNameProvider"/></param>
        public static ISimpleIoc ConfigureProductCategoryNameProvider(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IProductCategoryNameProvider> provider)
        {
            ioc.Register(() => provider(ioc), Reuse.Singleton);
            return ioc;
        }
    }
}
