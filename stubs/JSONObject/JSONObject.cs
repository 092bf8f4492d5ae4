// Stand-in for the JSONObject helper script: a JSON tree; parsing is done by System.Text.Json.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

public class JSONObject
{
    enum Kind { Null, Object, Array, String, Number, Bool }

    Kind kind = Kind.Object;
    readonly List<string> keys = new List<string>();
    readonly List<JSONObject> list = new List<JSONObject>();
    string raw; // number or bool literal as written

    // The value of a string node; null for other nodes.
    public string str;

    public JSONObject() { }

    // Invalid text gives a null node (logged), as the helper does; strict=false also allows comments and trailing commas.
    public JSONObject(string json, bool strict = false)
    {
        var options = new JsonDocumentOptions();
        if (!strict)
        {
            options.AllowTrailingCommas = true;
            options.CommentHandling = JsonCommentHandling.Skip;
        }
        try
        {
            using (JsonDocument doc = JsonDocument.Parse(json ?? "", options))
                Load(doc.RootElement);
        }
        catch (JsonException e)
        {
            kind = Kind.Null;
            UnityEngine.Debug.LogWarning("JSONObject: invalid JSON: " + e.Message);
        }
    }

    JSONObject(JsonElement e) { Load(e); }

    void Load(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                kind = Kind.Object;
                foreach (JsonProperty p in e.EnumerateObject()) { keys.Add(p.Name); list.Add(new JSONObject(p.Value)); }
                break;
            case JsonValueKind.Array:
                kind = Kind.Array;
                foreach (JsonElement item in e.EnumerateArray()) list.Add(new JSONObject(item));
                break;
            case JsonValueKind.String: kind = Kind.String; str = e.GetString(); break;
            case JsonValueKind.Number: kind = Kind.Number; raw = e.GetRawText(); break;
            case JsonValueKind.True: kind = Kind.Bool; raw = "true"; break;
            case JsonValueKind.False: kind = Kind.Bool; raw = "false"; break;
            default: kind = Kind.Null; break;
        }
    }

    public void AddField(string name, string value)
    {
        AddField(name, new JSONObject { kind = value == null ? Kind.Null : Kind.String, str = value });
    }

    // A name may be added twice; GetField finds the first.
    public void AddField(string name, JSONObject obj)
    {
        if (kind != Kind.Object) { kind = Kind.Object; keys.Clear(); list.Clear(); str = null; }
        keys.Add(name);
        list.Add(obj ?? new JSONObject { kind = Kind.Null });
    }

    // Appends to an array; an object becomes one (names dropped).
    public void Add(JSONObject obj)
    {
        if (kind != Kind.Array)
        {
            if (kind != Kind.Object) list.Clear();
            kind = Kind.Array; keys.Clear(); str = null;
        }
        list.Add(obj ?? new JSONObject { kind = Kind.Null });
    }

    public JSONObject GetField(string name)
    {
        if (kind != Kind.Object) return null;
        int i = keys.IndexOf(name);
        return i < 0 ? null : list[i];
    }

    // The index-th element of an array (or value of an object); null when out of range.
    public JSONObject this[int index]
    {
        get { return index >= 0 && index < list.Count ? list[index] : null; }
    }

    public override string ToString()
    {
        var sb = new StringBuilder();
        Write(sb);
        return sb.ToString();
    }

    void Write(StringBuilder sb)
    {
        switch (kind)
        {
            case Kind.Object:
                sb.Append('{');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0) sb.Append(',');
                    sb.Append(JsonSerializer.Serialize(keys[i])).Append(':');
                    list[i].Write(sb);
                }
                sb.Append('}');
                break;
            case Kind.Array:
                sb.Append('[');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0) sb.Append(',');
                    list[i].Write(sb);
                }
                sb.Append(']');
                break;
            case Kind.String: sb.Append(JsonSerializer.Serialize(str)); break;
            case Kind.Number:
            case Kind.Bool: sb.Append(raw); break;
            default: sb.Append("null"); break;
        }
    }
}
