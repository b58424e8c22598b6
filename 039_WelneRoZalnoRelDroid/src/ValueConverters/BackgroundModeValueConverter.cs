/*
 * Picks one of two resource ids for a bound Boolean. A BackgroundModeParameter passed as the
 * converter parameter carries both ids, and the converter selects between them.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class BackgroundModeValueConverter : ValueConverter<bool, int>
    {
        protected override ConversionResult<int> Convert(
            bool value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Without a BackgroundModeParameter there is nothing to choose from, so UnsetValue is
            // returned.
            if (parameter is BackgroundModeParameter p)
            {
                // true picks ActivatedResourceId and false picks DeactivatedResourceId; e.g. a
                // parameter built as (10, 20) with true gives 10.
                return ConversionResult<int>.SetValue(value ? p.ActivatedResourceId : p.DeactivatedResourceId);
            }

            return ConversionResult<int>.UnsetValue();
        }
    }

    public class BackgroundModeParameter
    {
        public BackgroundModeParameter(int activatedResourceId, int deactivatedResourceId)
        {
            ActivatedResourceId = activatedResourceId;
            DeactivatedResourceId = deactivatedResourceId;
        }

        public int ActivatedResourceId { get; set; }

        public int DeactivatedResourceId { get; set; }
    }
}
