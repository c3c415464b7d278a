/*
 * Declares an empty public class with only a parameterless constructor.
 */
namespace ALMERO.SDK.Ambry
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
