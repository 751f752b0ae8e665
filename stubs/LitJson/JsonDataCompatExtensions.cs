// Stands in for the LitJson build the game shipped with: JsonData.IsContainsKey/RemoveByKey over the served LitJson.
using LitJson;

public static class JsonDataCompatExtensions
{
    public static bool IsContainsKey(this JsonData data, string key) => data.ContainsKey(key);

    public static void RemoveByKey(this JsonData data, string key)
    {
        if (data.ContainsKey(key)) data.Remove(key);
    }
}
