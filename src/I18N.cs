/*
 * Keeps one shared string-to-string table that callers install with Init or restore from bytes, a
 * Base64 string or a file, and read through `_`. Saving and restoring both use BinaryFormatter:
 * save paths serialize the current table, and restore paths replace it with what DeserializeObject
 * returns, through a binder that admits only the types such a dictionary is made of.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// 外部传早已经初始化的字典
/// </summary>
public static class I18N
{
    private static Dictionary<string, string> mContentDict = null;

    public static void Init(Dictionary<string, string> newContentDict) {
        mContentDict = newContentDict;
    }

    /// <summary>
    /// A missing key, and a lookup before any table is set (null field), both throw inside the try
    /// and come back as null.
    /// </summary>
    public static string _(string key)
    {
        try
        {
            return mContentDict[key];
        }
        catch
        {
            return null;
        }
    }

    public static void SerializeToFile(string savedFile) {
        byte[] bytes = SerializeToBytes();
        File.WriteAllBytes(savedFile, bytes);
    }

	/// <summary>
	/// Writes the given bytes as they are, without reading or changing the table.
	/// </summary>
	public static void SerializeToFile(string savedFile, byte[] bytes) {
		File.WriteAllBytes(savedFile, bytes);
	}

    public static void DeserializeFromFile(string savedFile) {
		DeSerializeFromBytes(File.ReadAllBytes(savedFile));
    }

	public static void DeserializeFromFile(byte[] bytes) {
		DeSerializeFromBytes(bytes);
	}

    public static string SerializeToString() {
        byte[] bytes = SerializeObject(mContentDict);
        return Convert.ToBase64String(bytes);
    }

    public static void DeSerializationFromString(string content) {
        DeSerializeFromBytes(Convert.FromBase64String(content));
    }

    public static byte[] SerializeToBytes() {
        return SerializeObject(mContentDict);
    }

    public static void DeSerializeFromBytes(byte[] byteArr) {
		// `as` leaves the table null when the payload is some other object or the input was null,
		// so every later lookup returns null.
		mContentDict = DeserializeObject(byteArr) as Dictionary<string, string>;
    }

    private static byte[] SerializeObject(object obj) {
        if (obj == null) {
            // With no table set, the save paths get null bytes instead of an empty payload.
            return null;
        }
        using (MemoryStream ms = new MemoryStream()) {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(ms, obj);
            // Serialize leaves the position at the end, so it is rewound before copying the whole
            // stream out.
            ms.Position = 0;
            byte[] bytes = new byte[ms.Length];
            ms.Read(bytes, 0, bytes.Length);
            ms.Close();

            return bytes;
        }
    }

    private static object DeserializeObject(byte[] byteArr) {
        object obj = null;
        if (byteArr == null) {
            return obj;
        }

        using (MemoryStream ms = new MemoryStream(byteArr) { Position = 0 }) {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new DictionaryOnlyBinder();
            obj = formatter.Deserialize(ms);
            ms.Close();
        }

        return obj;
    }

    /// <summary>
    /// Restricts deserialization to the types a string dictionary consists of.
    /// </summary>
    private sealed class DictionaryOnlyBinder : SerializationBinder
    {
        private static readonly HashSet<Type> AllowedTypes = new HashSet<Type> {
            typeof(Dictionary<string, string>),
            typeof(KeyValuePair<string, string>),
            typeof(KeyValuePair<string, string>[]),
            typeof(string),
            EqualityComparer<string>.Default.GetType()
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            // An unresolvable name and an unlisted type both throw, which aborts the whole
            // Deserialize call.
            if (type == null || !AllowedTypes.Contains(type)) {
                throw new SerializationException("Type not allowed: " + typeName);
            }
            return type;
        }
    }
}
