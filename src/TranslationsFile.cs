/*
 * Maps the whole translations JSON file to culture names, source texts per category and, per
 * culture, translations keyed "category|text". Get gives null when the culture or the key is
 * absent.
 */
using System.Text.Json;

namespace DataLocalization;

public class TranslationsFile
{
    public List<string> Cultures { get; set; } = [];

    public Dictionary<string, List<string>> Strings { get; set; } = [];

    public Dictionary<string, Dictionary<string, string>> Translations { get; set; } = [];

    public static TranslationsFile Load(string path) => JsonSerializer.Deserialize<TranslationsFile>(File.ReadAllText(path));

    public void Save(string path) => File.WriteAllText(path, JsonSerializer.Serialize(this));

    public string Get(string culture, string category, string text) =>
        Translations.GetValueOrDefault(culture)?.GetValueOrDefault(category + "|" + text);
}
