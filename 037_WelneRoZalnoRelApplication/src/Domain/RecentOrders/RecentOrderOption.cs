/*
 * Immutable holder for the name of one product option.
 */
namespace WelneRo.ZalnoRel.Application.Domain.RecentOrders
{
    public class RecentOrderOption
    {
        public RecentOrderOption(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }
}
