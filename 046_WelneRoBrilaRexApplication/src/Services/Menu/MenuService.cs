/*
 * Exposes the framework menu service as this application's IMenuService, passing the repository
 * and logger factory unchanged to the base constructor.
 */
using WelneRo.Framework.Core.Services.Menu;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Application.Services.Menu
{
    public class MenuService : WelneRo.Framework.Core.Services.Menu.MenuService, IMenuService
    {
        public MenuService(IMenuRepository menuRepository, ILoggerFactory loggerFactory) : base(menuRepository, loggerFactory)
        {
        }
    }
}
