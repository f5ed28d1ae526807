// Stand-in for the Android host: org.json.JSONObject.
namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
    }
}
