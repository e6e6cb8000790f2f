using UnityEngine;

/// <summary>
/// Reads a top-level JSON array, which JsonUtility can't: the array is wrapped in an object with one field.
/// </summary>
public static class JsonHelper
{
    public static T[] FromJson<T>(string json)
    {
        return JsonUtility.FromJson<Wrapper<T>>("{\"Items\":" + json + "}").Items;
    }

    [System.Serializable]
    private class Wrapper<T>
    {
        public T[] Items;
    }
}
