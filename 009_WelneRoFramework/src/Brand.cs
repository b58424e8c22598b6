/*
 * Lists the brands the framework can tell apart.
 */
namespace WelneRo.Framework
{
    public enum Brand
    {
        Mitenex,
        BrilaRex,
        Pridetec
    }
}
