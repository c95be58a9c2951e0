// Stand-in for Boo.Lang's runtime (not served by any registry here), written for this project from
// what its scripts call: the string + object addition that UnityScript code compiles to.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
