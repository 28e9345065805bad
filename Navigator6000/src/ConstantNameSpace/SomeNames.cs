/*
 * Holds a fixed marker string, reachable only through a SomeNames instance.
 */
namespace ConstantNameSpace
{
    public class SomeNames
    {
        public readonly string NullString = "NULLSTRING";
    }
}
