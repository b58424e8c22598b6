/*
 * Appends a string to a StringBuilder only when a flag is set, and returns the same builder either
 * way so calls can be chained.
 */
using System;
using System.Text;
using FlexiMvvm;

namespace WelneRo.Framework
{
    public static class StringBuilderExtensions
    {
        public static StringBuilder AppendIf(this StringBuilder builder, bool condition, string value)
        {
            if (builder == null) throw new ArgumentNullException(nameof(builder));

            if (!condition)
            {
                return builder;
            }

            return builder.Append(value);
        }
    }
}
