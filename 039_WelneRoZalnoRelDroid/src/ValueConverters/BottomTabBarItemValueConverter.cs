/*
 * Maps MainItem values to bottom navigation button ids and back, so the selected tab and the view
 * model's MainItem stay in step in both directions. Each of the five named items has its own
 * button id. Any other value goes to a stub id on the way out and to (MainItem)(-1) on the way
 * back.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class BottomTabBarItemValueConverter : ValueConverter<MainItem, int>
    {
        protected override ConversionResult<int> Convert(
            MainItem value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Bag maps to the order button and Order maps to the menu button, so item names and
            // button names do not match word for word.
            switch (value)
            {
                case MainItem.Rewards:
                    return ConversionResult<int>.SetValue(Resource.Id.mOrderNav_btn_rewards);
                
                case MainItem.Bag:
                    return ConversionResult<int>.SetValue(Resource.Id.mOrderNav_btn_order);
                
                case MainItem.QrCode:
                    return ConversionResult<int>.SetValue(Resource.Id.mOrderNav_btn_qrCode);
                
                case MainItem.PridetecPerks:
                    return ConversionResult<int>.SetValue(Resource.Id.mOrderNav_btn_pridetecPerks);
                
                case MainItem.Order:
                    return ConversionResult<int>.SetValue(Resource.Id.mOrderNav_btn_menu);
                
                // Any MainItem not listed above selects the stub button id instead of leaving the
                // value unset.
                default:
                    return ConversionResult<int>.SetValue(Resource.Id.mOrderNav_btn_stub);
            }
        }

        protected override ConversionResult<MainItem> ConvertBack(
            int value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // The cases mirror Convert, so a round trip of any of the five named items gives back
            // the same item.
            switch (value)
            {
                case Resource.Id.mOrderNav_btn_rewards:
                    return ConversionResult<MainItem>.SetValue(MainItem.Rewards);

                case Resource.Id.mOrderNav_btn_order:
                    return ConversionResult<MainItem>.SetValue(MainItem.Bag);

                case Resource.Id.mOrderNav_btn_qrCode:
                    return ConversionResult<MainItem>.SetValue(MainItem.QrCode);

                case Resource.Id.mOrderNav_btn_pridetecPerks:
                    return ConversionResult<MainItem>.SetValue(MainItem.PridetecPerks);

                case Resource.Id.mOrderNav_btn_menu:
                    return ConversionResult<MainItem>.SetValue(MainItem.Order);

                // An id outside the five buttons, including the stub id, becomes (MainItem)(-1).
                // Passed back through Convert, that value lands in the default branch and yields
                // the stub id.
                default:
                    return ConversionResult<MainItem>.SetValue((MainItem) (-1));
            }
        }
    }
}
