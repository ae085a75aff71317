/*
 * Parses a key of the form base64 JSON, a dot, base64 signature: the decoded JSON fills the record
 * and is also kept verbatim as SignedBytes for signature checking.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SixLabors.Licensing;

public static class LicenseSerializer
{
    private static readonly JsonSerializerOptions Options = new() { Converters = { new JsonStringEnumConverter() } };

    public static License Deserialize(string text)
    {
        string[] parts = text.Split('.');
        byte[] json = Convert.FromBase64String(parts[0]);
        return JsonSerializer.Deserialize<License>(json, Options) with { SignedBytes = json, Signature = Convert.FromBase64String(parts[1]) };
    }
}
