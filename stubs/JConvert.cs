// Stands in for the host's JSON helpers.
using System.Text.Json;

namespace DataLocalization;

public static class JConvert
{
    public static string SerializeObject(object value, JsonSerializerOptions options) => JsonSerializer.Serialize(value, options);
}

public static class JOptions
{
    public static readonly JsonSerializerOptions CamelCase = new(JsonSerializerDefaults.Web);
}
