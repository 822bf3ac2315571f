// Stand-in for the UnityScript runtime (UnityScript.Lang), which is not to be had here: only what src/ calls.
namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(System.Array array) => array.Length;
    }
}
