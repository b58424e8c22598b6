/*
 * Base for class-based enumerations, where each subclass exposes fixed instances and comparison,
 * hashing and serialization all go through Id. Because equality also checks the runtime type, two
 * different subclasses sharing an Id never compare equal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Domain.Base
{
    /// <summary>
    /// Class-based enumeration whose members are told apart by an id of type T alone. Equality is
    /// by runtime type and id.
    /// </summary>
    [Serializable]
    public abstract class Enumeration<T> : ISerializable
    {
        protected Enumeration(T id)
        {
            Id = id;
        }

        protected Enumeration(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            // Subclasses need a matching protected constructor that calls this one, as
            // DeliveryMode does, so the Id stored by GetObjectData is read back.
            Id = (T)serializationInfo.GetValue(nameof(Id), typeof(T));
        }

        public T Id { get; private set; }

        public override string ToString() => Id?.ToString();

        public override bool Equals(object obj)
        {
            return obj is Enumeration<T> other
                && other.GetType() == GetType()
                && EqualityComparer<T>.Default.Equals(other.Id, Id);
        }

        public override int GetHashCode() => Id == null ? 0 : EqualityComparer<T>.Default.GetHashCode(Id);

        /// <summary>
        /// Both sides null gives true, and exactly one null gives false.
        /// </summary>
        public static bool operator ==(Enumeration<T> left, Enumeration<T> right) => Equals(left, right);

        public static bool operator !=(Enumeration<T> left, Enumeration<T> right) => !Equals(left, right);

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Id), Id, typeof(T));
        }
    }
}
