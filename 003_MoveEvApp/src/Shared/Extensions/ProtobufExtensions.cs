/*
 * Thin wrappers over protobuf-net's Serializer: preparing the serializer for a type, producing its
 * .proto schema text, and round-tripping objects through byte arrays via a memory stream.
 */
using System.IO;
using ProtoBuf;

namespace Move.EvApp.Shared.Extensions;

public static class ProtobufExtensions
{
    public static void Prepare<T>()
    {
        Serializer.PrepareSerializer<T>();
    }

    public static void PrepareProto<T>(this T item)
    {
        Prepare<T>();
    }
    
    public static void PrepareProto<T>(this T[] items)
    {
        Prepare<T>();
    }

    public static string GetProto<T>() => Serializer.GetProto<T>();
    
    /// <summary>
    /// The item and array overloads ignore their argument and use it only so that T can be
    /// inferred.
    /// </summary>
    public static string GetProto<T>(this T item) => GetProto<T>();
    
    public static string GetProto<T>(this T[] items) => GetProto<T>();

    public static byte[] SerializeToProtobuf<T>(this T obj)
    {
        using var stream = new MemoryStream();
        Serializer.Serialize(stream, obj);

        return stream.ToArray();
    }

    public static T DeserializeFromProtobuf<T>(this byte[] bytes)
    {
        using var stream = new MemoryStream(bytes);
        return Serializer.Deserialize<T>(stream);
    }
}
