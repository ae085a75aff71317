/*
 * Holds a parsed license together with the signed bytes and signature that prove it.
 */
namespace SixLabors.Licensing;

public sealed record License(string Id, LicenseKind Kind, string[] Assemblies, byte[] SignedBytes, byte[] Signature);
