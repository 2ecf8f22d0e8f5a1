/*
 * Turns a JSON string into an object of the requested type.
 */
namespace WELTERIX.Tools.Serialization.Definition
{
    public interface IJsonSerializer
    {
        T Deserialize<T>(string json);
    }
}
