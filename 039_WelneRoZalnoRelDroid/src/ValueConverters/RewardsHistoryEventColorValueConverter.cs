/*
 * Chooses a color for a loyalty history entry from its event type, resolving the color resource
 * through the View passed as the parameter. Three event types share one color and redemption has
 * its own. Any other type, or a missing View, yields UnsetValue.
 */
using System;
using System.Globalization;
using Android.Graphics;
using Android.Views;
using FlexiMvvm;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class RewardsHistoryEventColorValueConverter : ValueConverter<LoyaltyEventType, Color>
    {
        protected override ConversionResult<Color> Convert(
            LoyaltyEventType value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            ConversionResult<Color> result = ConversionResult<Color>.UnsetValue();

            // Without a View there are no Resources or theme to resolve against, so the initial
            // UnsetValue is returned.
            if (parameter is View view)
            {
                int colorId;
                switch (value)
                {
                    // Check-in, reward and reward-credit events share one color.
                    case LoyaltyEventType.Checkin:
                    case LoyaltyEventType.Reward:
                    case LoyaltyEventType.RewardCredit:
                        colorId = Resource.Color.pridetecOrange;
                        break;
                    
                    case LoyaltyEventType.Redemption:
                        colorId = Resource.Color.engagementBlue;
                        break;

                    // Returning here skips the color lookup entirely for event types not listed
                    // above.
                    default:
                        return ConversionResult<Color>.UnsetValue();
                }
                
                // The color is resolved against the context theme, or with a null theme if the
                // view has no context.
                var color = view.Resources.NotNull().GetColor(colorId, view.Context?.Theme);
                result = ConversionResult<Color>.SetValue(color);
            }

            return result;
        }
    }
}
