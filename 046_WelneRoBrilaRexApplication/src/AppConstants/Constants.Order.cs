/*
 * Holds order constants: an undefined product id and the pickle option keys.
 */
namespace WelneRo.BrilaRex.Application.AppConstants
{
    public static partial class Constants
    {
        public static class Order
        {
            /// <summary>
            /// -1 marks an order product id that has no value yet.
            /// </summary>
            public const long OrderProductIdUndefined = -1;
            public const string PickleOptionKey = "MG_PICKLE-CHOICE";
            public const string PickleNoOptionKey = "OPT_PICKLE-NO";
            public const string PickleYesOptionKey = "OPT_PICKLE-YES";
        }
    }
}
