/*
 * Presents one sub-category as a preview row, with its title, an accessibility text for the
 * view-all action and item view models for its available products. The category and the user's
 * dietary restrictions are fixed at construction. Every product item gets the same restrictions
 * list and uses it to work out its own allergen text.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory
{
    public class MenuCategoryPreviewItemViewModel : ViewModel, IMenuCategoryItemViewModel
    {
        ILogger _logger;
        private readonly Category _category;
        private readonly IList<string> _userDietaryRestrictions;
        
        public MenuCategoryPreviewItemViewModel(
            Category category,
            IList<string> userDietaryRestrictions,
            ILoggerFactory loggerFactory)
        {
            Guard.NotNull(category, nameof(category));
            // The Id is checked too because MenuCategoryViewModel.ShowCategoryDetails passes it on
            // as the next screen's CategoryId; a failure is reported under the name "category".
            Guard.NotNull(category.Id, nameof(category));
            _logger = loggerFactory.CreateLogger<MenuCategoryPreviewItemViewModel>();

            _category = category;

            _userDietaryRestrictions = userDietaryRestrictions;

            CategoryTitle = category.Name;

            // Built once here. Products whose Availability.Available is false are left out, and
            // the list is never rebuilt afterwards.
            ProductItems = category.Items.Where(p => p.Availability.Available).Select(CreateProductItemViewModel).ToList();
        }

        public string CategoryTitle { get; }

        public List<MenuCategoryProductItemViewModel> ProductItems { get; }

        public string Id => _category.Id;

        /// <summary>
        /// CategoryTitle is set only in the constructor, so this text stays the same for the item's
        /// lifetime.
        /// </summary>
        public string ViewAllDescription => string.Format(Strings.Accessibility_MenuCategory_View_All_Format_Text, CategoryTitle);

        private MenuCategoryProductItemViewModel CreateProductItemViewModel(Product item)
        {
            return new MenuCategoryProductItemViewModel(item, _userDietaryRestrictions);
        }
    }
}
