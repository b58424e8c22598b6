/*
 * Header model for one group in the location list, adding an item count, a group type and an empty
 * flag to the base section header. Each setter stores the value and raises a change notification
 * only when the value differs, so assigning the same count, type or flag again causes no
 * rebinding.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    public class LocationListGroup : SectionHeaderViewModel
    {
        private int _count;
        private LocationListGroupType _groupType;
        private bool _isEmpty;

        public int Count 
        { 
            get
            {
                return _count;
            }

            set
            {
                // Example: setting Count to 3 twice raises a single notification.
                if (_count == value)
                {
                    return;
                }

                _count = value;
                RaisePropertyChanged(nameof(Count));
            }
        }

        public LocationListGroupType Type 
        { 
            get
            {
                return _groupType;
            }

            set
            {
                if (_groupType == value)
                {
                    return;
                }

                _groupType = value;
                RaisePropertyChanged(nameof(Type));
            }
        }

        public bool IsEmpty
        {
            get { return _isEmpty; }
            set
            {
                if (_isEmpty == value)
                {
                    return;
                }

                _isEmpty = value;
                RaisePropertyChanged(nameof(IsEmpty));
            }
        }
    }
}
