/*
 * Reads the embedded zh-TW.json once at type initialization, keeping the raw text and a key map;
 * get returns the key itself when no entry exists.
 */
using System.Text.Json;

namespace IxdaBex.Zalsatia.Application.Shared.i18n;

/// <summary>The site's Traditional Chinese strings (zh-TW.json).</summary>
public static class L
{
    static readonly string json = new StreamReader(typeof(L).Assembly.GetManifestResourceStream("zh-TW.json")).ReadToEnd();
    static readonly Dictionary<string, string> strings = JsonSerializer.Deserialize<Dictionary<string, string>>(json);

    public static string get(string key) => strings.TryGetValue(key, out var s) ? s : key;

    public static string getAllJsonString() => json;
}
