using UnityEngine;

/// <summary>One message from the server, as the JSON line it came in.</summary>
public class NetMessage
{
    public readonly string Json;

    public NetMessage(string json)
    {
        Json = json;
    }

    public T Parse<T>()
    {
        return JsonUtility.FromJson<T>(Json);
    }
}
