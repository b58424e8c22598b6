/*
 * Holds the host name passed at construction as a read-only value for the order bar.
 */
namespace WelneRo.Framework.Presentation.Views.OrderBar
{
    public class OrderBarContext
    {
        public OrderBarContext(string hostName)
        {
            HostName = hostName;
        }

        public string HostName { get; }
    }
}
