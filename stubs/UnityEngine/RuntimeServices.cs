// Stand-in for Boo's runtime (Boo.Lang is not served by any registry): only the operator the
// scripts call, to join a string and a value.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object op_Addition(object lhs, object rhs)
        {
            return string.Concat(lhs, rhs);
        }
    }
}
