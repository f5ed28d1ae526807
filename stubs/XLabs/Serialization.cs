// Stand-in for XLabs.Serialization and XLabs.Serialization.JSON (not served): the JSON serializer
// the apps register and hand to their local store, passing the work to Newtonsoft.Json.
using Newtonsoft.Json;

namespace XLabs.Serialization
{
    public interface IJsonSerializer
    {
        string Serialize<T>(T obj);

        T Deserialize<T>(string data);
    }
}

namespace XLabs.Serialization.JsonNET
{
    public class JsonSerializer : IJsonSerializer
    {
        public string Serialize<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public T Deserialize<T>(string data)
        {
            return JsonConvert.DeserializeObject<T>(data);
        }
    }
}
