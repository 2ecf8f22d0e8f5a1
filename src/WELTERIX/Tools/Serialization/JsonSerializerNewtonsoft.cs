using WELTERIX.Tools.Serialization.Definition;
using Newtonsoft.Json;

namespace WELTERIX.Tools.Serialization
{
    /// <summary>
    /// Reads JSON with Json.NET, the same library that writes the install file.
    /// </summary>
    public class JsonSerializerNewtonsoft : IJsonSerializer
    {
        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json)!;
        }
    }
}
