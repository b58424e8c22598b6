/*
 * Builds an immutable summary of a location for the table side screen. Create copies the full
 * address, open flag, open state text and current work time from a LocationInfoViewModel, and
 * pairs them with a title given by the caller. The constructor is private, so Create is the only
 * way to build one.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideLocationInfo
{
    public class TableSideLocationInfoViewModel : ViewModel
    {
        private TableSideLocationInfoViewModel(
            string title,
            string address,
            bool isOpen,
            string status,
            string time)
        {
            Title = title;
            Address = address;
            IsOpen = isOpen;
            Status = status;
            Time = time;
        }

        public string Title { get; }

        public string Address { get; }

        public bool IsOpen { get; }

        public string Status { get; }

        public string Time { get; }

        public static TableSideLocationInfoViewModel Create(
            LocationInfoViewModel locationInfo,
            string title)
        {
            // Guards against a null source before any of its members are read.
            locationInfo.NotNull(nameof(locationInfo));

            return new TableSideLocationInfoViewModel(
                title,
                locationInfo.FullAddressText,
                locationInfo.IsOpen,
                status: locationInfo.OpenState,
                time: locationInfo.CurrentWorkTimeString);
        }
    }
}
