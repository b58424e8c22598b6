using System;
using System.Runtime.Serialization;
using WelneRo.Framework.Domain.Base;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    /// <summary>
    /// When an order is to be made: as soon as possible, at a chosen time in advance, or when
    /// the guest fires it by hand. Names are the platform's time mode codes.
    /// </summary>
    [Serializable]
    public class TimeMode : Enumeration
    {
        [JsonConstructor]
        private TimeMode(int id, string name) : base(id, name)
        {
        }

        protected TimeMode(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        public static TimeMode Asap { get; } = new TimeMode(1, "asap");

        public static TimeMode Advance { get; } = new TimeMode(2, "advance");

        public static TimeMode ManualFire { get; } = new TimeMode(3, "manualFire");

        public static bool operator ==(TimeMode left, TimeMode right) => Equals(left, right);

        public static bool operator !=(TimeMode left, TimeMode right) => !Equals(left, right);

        public override bool Equals(object obj) => base.Equals(obj);

        public override int GetHashCode() => base.GetHashCode();
    }
}
