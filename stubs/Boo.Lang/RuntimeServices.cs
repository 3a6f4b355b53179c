// Stand-in for Boo's runtime (Boo.Lang.dll), which NuGet does not serve: only what the game's
// scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// Boo's + on a string and a value: the string followed by the value's text.
        /// </summary>
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
