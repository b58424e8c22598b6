/*
 * Input for the date picker screen, stored in the inherited Bundle under keys equal to the
 * property names. The constructor sets only RequestId; the caller assigns Current, Minimum and
 * Maximum afterwards, and the picker copies all four in its Initialize.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.DatePicker
{
    public class DatePickerParameters : Parameters
    {
        public DatePickerParameters(string requestId)
        {
            RequestId = requestId;
        }

        public string RequestId
        {
            get => Bundle.GetString(key: nameof(RequestId));
            set => Bundle.SetString(value, nameof(RequestId));
        }

        public DateTime Current
        {
            get => Bundle.GetDateTime(nameof(Current));
            set => Bundle.SetDateTime(value, nameof(Current));
        }

        public DateTime Minimum
        {
            get => Bundle.GetDateTime(nameof(Minimum));
            set => Bundle.SetDateTime(value, nameof(Minimum));
        }

        public DateTime Maximum
        {
            get => Bundle.GetDateTime(nameof(Maximum));
            set => Bundle.SetDateTime(value, nameof(Maximum));
        }
    }
}
