// Stand-in for the Boo runtime (Boo.Lang), which is not to be had here: only what src/ calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boo's + on a string: the string followed by the value's text.</summary>
        public static object op_Addition(string left, object right) => left + right;
    }
}
