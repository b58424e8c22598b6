/*
 * Serializes two Enumeration members to JSON and back and checks that the copies, though new
 * instances, compare equal to the originals with == and !=, and that null compares as expected.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using Xunit;

namespace WelneRo.Tests.Core
{
    public class EnumerationEqualityTests
    {
        [Fact]
        public void MembersReadBackFromStorageCompareEqualByOperator()
        {
            var mode = JsonConvert.DeserializeObject<DeliveryMode>(JsonConvert.SerializeObject(DeliveryMode.Dispatch));
            var time = JsonConvert.DeserializeObject<TimeMode>(JsonConvert.SerializeObject(TimeMode.Advance));

            // Deserialization creates a new object, so equality has to come from the operators
            // rather than reference identity.
            Assert.NotSame(DeliveryMode.Dispatch, mode);
            Assert.True(mode == DeliveryMode.Dispatch && mode != DeliveryMode.Curbside);
            Assert.True(time == TimeMode.Advance && time != TimeMode.Asap);
            // A null on one side compares unequal to a real member, and null compared with null is
            // equal.
            Assert.True((DeliveryMode)null != mode && (TimeMode)null == null);
        }
    }
}
