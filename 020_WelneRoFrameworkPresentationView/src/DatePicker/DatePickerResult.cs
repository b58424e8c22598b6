/*
 * Date picker outcome, stored in the inherited Bundle by property name. RequestId is the value the
 * picker received in its parameters, and ChoosedDate is set separately from the constructor.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.DatePicker
{
    public class DatePickerResult : Result
    {
        public DatePickerResult(string requestId, bool isChoosed)
        {
            RequestId = requestId;
            IsChoosed = isChoosed;
        }

        public string RequestId
        {
            get => Bundle.GetString(key: nameof(RequestId));
            set => Bundle.SetString(value, nameof(RequestId));
        }

        public bool IsChoosed
        {
            get => Bundle.GetBool(nameof(IsChoosed));
            set => Bundle.SetBool(value, nameof(IsChoosed));
        }

        public DateTime ChoosedDate
        {
            get => Bundle.GetDateTime(nameof(ChoosedDate));
            set => Bundle.SetDateTime(value, nameof(ChoosedDate));
        }
    }
}
