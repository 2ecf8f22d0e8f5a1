namespace WELTERIX.Tools.Collections;

using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// Reads and writes a ListCollection as a JSON array of its items, in order, so API models that
/// hold one go over System.Text.Json (Refit's serializer) both ways.
/// </summary>
public sealed class ListCollectionJsonConverter : JsonConverterFactory
{
    public override bool CanConvert(Type typeToConvert) =>
        typeToConvert.IsGenericType && typeToConvert.GetGenericTypeDefinition() == typeof(ListCollection<>);

    public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options) =>
        (JsonConverter)Activator.CreateInstance(typeof(ItemsConverter<>).MakeGenericType(typeToConvert.GetGenericArguments()))!;

    private sealed class ItemsConverter<T> : JsonConverter<ListCollection<T>>
    {
        public override ListCollection<T> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
            new ListCollection<T>(JsonSerializer.Deserialize<List<T>>(ref reader, options) ?? new List<T>());

        public override void Write(Utf8JsonWriter writer, ListCollection<T> value, JsonSerializerOptions options) =>
            JsonSerializer.Serialize(writer, new List<T>(value), options);
    }
}
