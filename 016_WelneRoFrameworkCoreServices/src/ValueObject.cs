using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services
{
    /// <summary>
    /// Equality is defined by the sequence of atomic values, compared in order and only between
    /// instances of exactly the same runtime type.
    /// </summary>
    public abstract class ValueObject
    {

        /// <summary>
        /// Get all of the properties or fields that make up the object.
        /// </summary>
        /// <returns></returns>
        protected abstract IEnumerable<object> GetAtomicValues();

        /// <summary>
        /// This is the same as the == operator, but collections of value objects are also checked.
        /// </summary>
        /// <param name="left">ValueObject on the left side of the == statement</param>
        /// <param name="right">ValueObject on the right size of the == statement </param>
        /// <returns>Return the result of left == right</returns>
        protected static bool EqualOperator(ValueObject left, ValueObject right)
        {
            // Exactly one side null means unequal; both null falls through to the next line and
            // counts as equal.
            if (ReferenceEquals(left, null) ^ ReferenceEquals(right, null))
            {
                return false;
            }
            return ReferenceEquals(left, null) || left.Equals(right);
        }

        /// <summary>
        /// This is the same as the != operator, but collections of value objects are also checked.
        /// </summary>
        /// <param name="left">ValueObject on the left side of the != statement</param>
        /// <param name="right">ValueObject on the right side of the != statement </param>
        /// <returns>Return the result of left != right</returns>
        protected static bool NotEqualOperator(ValueObject left, ValueObject right)
        {
            return !(EqualOperator(left, right));
        }

        /// <summary>
        /// Equals check of two ValueObjects
        /// </summary>
        /// <param name="obj">ValueObject that is being compared</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Comparing runtime types stops two different subclasses with identical values from
            // being equal.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            var other = (ValueObject)obj;
            var thisValues = GetAtomicValues().GetEnumerator();
            var otherValues = other.GetAtomicValues().GetEnumerator();
            // Both sequences are advanced together; a difference in length is caught after the
            // loop.
            bool thisHasValue, otherHasValue;
            while ((thisHasValue = thisValues.MoveNext()) & (otherHasValue = otherValues.MoveNext()))
            {
                if (ReferenceEquals(thisValues.Current, null) ^
                    ReferenceEquals(otherValues.Current, null))
                {
                    return false;
                }

                if (thisValues.Current != null &&
                    !thisValues.Current.Equals(otherValues.Current))
                {
                    return false;
                }
            }
            // Equal only if both sequences ended at the same time, so (1, 2) differs from (1, 2,
            // 3).
            return !thisHasValue && !otherHasValue;
        }

        /// <summary>
        /// Performs a bitwise XOR for every property returned.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Null values hash to 0. Aggregate with no seed throws on an empty value list, so
            // subclasses must yield at least one value. XOR is order-blind, so (1, 2) and (2, 1)
            // share a hash.
            return GetAtomicValues()
                .Select(x => x != null ? x.GetHashCode() : 0)
                .Aggregate((x, y) => x ^ y);
        }

        /// <summary>
        /// Makes a copy of this instance.
        /// </summary>
        /// <returns></returns>
        public ValueObject GetCopy()
        {
            // Shallow copy: reference-typed members are shared with the original.
            return this.MemberwiseClone() as ValueObject;
        }
    }
}
