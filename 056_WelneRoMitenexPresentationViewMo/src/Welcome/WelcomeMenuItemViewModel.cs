/*
 * Represents one welcome-menu entry, either a product or a category, built from a MenuItem through
 * the static Create factory. Every value is set once in the private constructor, and the display
 * mode raises a change notification only when it actually changes.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Mitenex.Application.Services.Menu;
using WelneRo.Mitenex.Application.Services.Menu.Models;
using System;

namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    public class WelcomeMenuItemViewModel : ViewModel
    {
        /// <summary>
        /// Backing field for CategoryDisplayMode; it stays null for products.
        /// </summary>
        private CategoryDisplayMode? _categoryDisplayMode;

        /// <summary>
        /// Private, so every instance comes from Create.
        /// </summary>
        private WelcomeMenuItemViewModel(
            string id,
            string title,
            string thumbnailUrl,
            bool isCategory,
            CategoryDisplayMode? categoryDisplayMode = default)
        {
            Id = id;
            Title = title;
            ThumbnailUrl = thumbnailUrl;
            IsCategory = isCategory;
            CategoryDisplayMode = categoryDisplayMode;
        }

        public string Id { get; }

        public string Title { get; }

        public string ThumbnailUrl { get; }

        public bool IsCategory { get; }

        public CategoryDisplayMode? CategoryDisplayMode
        {
            get => _categoryDisplayMode;
            private set
            {
                // The static Equals treats two nulls as equal, so building a product (display mode
                // null) raises no change notification.
                if (Equals(_categoryDisplayMode, value))
                {
                    return;
                }

                _categoryDisplayMode = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Only MenuItemType.Product reads menuItem.Product; any other type falls to the default
        /// arm and reads menuItem.Category, taking its display mode from GetDisplayMode.
        /// </summary>
        public static WelcomeMenuItemViewModel Create(MenuItem menuItem) =>
            menuItem.Type switch
            {
                MenuItemType.Product => new WelcomeMenuItemViewModel(
                    id: menuItem.Id,
                    title: menuItem.Product.Name,
                    thumbnailUrl: menuItem.Product.Images.ThumbnailUrl,
                    isCategory: false),
                _ => new WelcomeMenuItemViewModel(
                    id: menuItem.Id,
                    title: menuItem.Category.Name,
                    thumbnailUrl: menuItem.Category.Images.ThumbnailUrl,
                    isCategory: true,
                    categoryDisplayMode: menuItem.Category.GetDisplayMode()),
            };
    }
}
