// Replacement for Easy Save 2 (ES2), the asset-store save library: values stored for real by key
// in es2.json under Application.persistentDataPath. Loading a key never saved throws.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public static class ES2
{
    const string File = "es2.json";

    public static void Save<T>(T data, string key) => SaveFile.Write(File, key, data);

    public static void Save<T>(T[] data, string key) => SaveFile.Write(File, key, data);

    public static bool Exists(string key) => SaveFile.Read(File).ContainsKey(key);

    public static T Load<T>(string key)
    {
        if (!SaveFile.Read(File).TryGetValue(key, out var value)) throw new KeyNotFoundException("ES2: no data saved under the key '" + key + "'");
        return value.Deserialize<T>();
    }

    public static T[] LoadArray<T>(string key) => Load<T[]>(key);
}
