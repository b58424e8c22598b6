using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Droid;
using WelneRo.BrilaRex.Droid.Views.ProductDetails.Options;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Options;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public class ProductDetailsScreenTests
    {
        private readonly List<ItemCustomizationParameters> _customizations = new List<ItemCustomizationParameters>();

        private void Customize(ItemCustomizationParameters parameters) => _customizations.Add(parameters);

        /// <summary>Customize a product on its details screen: the options section lists the product's
        /// options and unticking one asks for that option to be removed.</summary>
        [Fact]
        public void UntickingAnOptionOnTheDetailsScreenRemovesItFromTheProduct()
        {
            var screen = LayoutInflater.From(new Activity()).Inflate(Resource.Layout.v_product_details_activity, null);
            var holder = new ProductDetailsOptionsViewHolder(screen.FindViewById(Resource.Id.tl_product_details_options));
            var options = new ProductDetailsOptionsViewModel(Customize);
            var productChanged = new Subject<CurrentProductCustomizationInfo?>();
            options.Init(productChanged, new List<IDisposable>());
            holder.SetViewModel(options);

            productChanged.OnNext(new CurrentProductCustomizationInfo
            {
                Options = { new Modifier("onion") { Name = "Onion", Cost = 0.5, CustomizationActionKind = CustomizationActionKind.Remove } }
            });

            var list = screen.FindViewById<RecyclerView>(Resource.Id.optionsRecyclerView);
            var option = list.FindViewHolderForAdapterPosition(0).ItemView.FindViewById<CheckBox>(Resource.Id.optionCheckBox);
            Assert.Equal(ViewStates.Visible, screen.FindViewById(Resource.Id.tl_product_details_options).Visibility);
            Assert.Equal("Onion", option.Text);
            Assert.True(option.Checked);

            option.PerformClick();

            var customization = Assert.Single(_customizations);
            Assert.Equal("onion", customization.Id);
            Assert.Equal(CustomizationActionKind.Remove, customization.Action);
        }
    }
}
