// Stand-in for the Essential.Interfaces attribute that the generated platform client models carry
// ([EnumConstantsGenerator(GeneratorVersion = ...)]): it only records the generator version.
using System;

namespace Essential.Interfaces
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnumConstantsGeneratorAttribute : Attribute
    {
        public string GeneratorVersion { get; set; }
    }
}
