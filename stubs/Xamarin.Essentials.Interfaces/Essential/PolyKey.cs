// Stand-in for Essential.Interfaces.Primitives.PolyKey: the generated platform client models name it
// in a using alias and use none of its members.
namespace Essential.Interfaces.Primitives
{
    public sealed class PolyKey
    {
    }
}
