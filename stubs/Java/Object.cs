// Stand-in for Mono.Android's Java.Lang.Object, the base of every class that crosses into Java; here it holds nothing.
namespace Java.Lang
{
    /// <summary>
    /// The base of the classes that cross into Java.
    /// </summary>
    public class Object
    {
    }
}
