/*
 * Builds one row of a store's working hours. The constructor keeps the days text unchanged and
 * formats both times with TimeFormatter. It then fills the localized template, with the opening
 * time as argument 0 and the closing time as argument 1, into the get-only Time property.
 */
using WelneRo.ZalnoRel.Application.Utils;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;
using System;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails
{
    public class WorkingHoursItemViewModel : ViewModel
    {
        public WorkingHoursItemViewModel(string days, TimeSpan openTime, TimeSpan closeTime)
        {
            Days = days;

            string formattedOpenTime = TimeFormatter.FormatToTime(openTime);
            string formattedCloseTime = TimeFormatter.FormatToTime(closeTime);

            Time = string.Format(Strings.StoreDetails_Time_Template, formattedOpenTime, formattedCloseTime);
        }

        public string Days { get; }

        public string Time { get; }
    }
}
