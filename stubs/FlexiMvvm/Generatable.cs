// Stands in for FlexiMvvm's marker attribute that flags a view model for its code generator.
using System;

namespace FlexiMvvm.ViewModels
{
    /// <summary>
    /// Marks a view model class; it carries no behaviour of its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class GeneratableAttribute : Attribute
    {
    }
}
