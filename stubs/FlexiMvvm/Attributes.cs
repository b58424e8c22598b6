// Stand-in for FlexiMvvm (view model marker attributes), written from the project's calls.
using System;

namespace FlexiMvvm.ViewModels
{
    /// <summary>
    /// Marks a view model class as one whose code is generated; the stand-in does no generation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class GeneratableAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a view model property as observable; the stand-in does no generation, so the
    /// property notifies only where its own code raises PropertyChanged.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ObservablePropertyAttribute : Attribute
    {
    }
}
