/*
 * Picks a background drawable by handoff mode. Dispatch and PickUpWindow each have one, and every
 * other mode returns 0.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Ordering;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    internal class OrderTypeToImageResourceIdValueConverter : ValueConverter<HandoffMode, int>
    {
        protected override ConversionResult<int> Convert(HandoffMode value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == HandoffMode.Dispatch)
            {
                return ConversionResult<int>.SetValue(Resource.Drawable.need_support_bg);
            }

            if (value == HandoffMode.PickUpWindow)
            {
                return ConversionResult<int>.SetValue(Resource.Drawable.pick_bg);
            }

            // 0 is never a valid Android resource id, so here it means no drawable rather than an
            // unset value.
            return ConversionResult<int>.SetValue(0);
        }
    }
}
