/*
 * Holds contact details for checkout. It reports whether all four fields are filled and can format
 * them as a single line.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    public class PersonalInfo
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public bool IsSufficientInfo
        {
            get
            {
                // A field that is null, empty or whitespace-only counts as missing.
                return !string.IsNullOrWhiteSpace(FirstName) &&
                       !string.IsNullOrWhiteSpace(LastName) &&
                       !string.IsNullOrWhiteSpace(Email) &&
                       !string.IsNullOrWhiteSpace(PhoneNumber);
            }
        }

        public string GetFullInfo()
        {
            // A null name part concatenates as empty, and Trim removes the leftover space. For
            // example, FirstName "Ann", a null LastName, PhoneNumber "123" and Email "x" give
            // "Ann, 123, x".
            return $"{(FirstName + " " + LastName).Trim()}, {PhoneNumber}, {Email}";
        }
    }
}
