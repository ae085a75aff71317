/*
 * Accepts a license only when its ECDSA SHA-256 signature over SignedBytes verifies against the
 * given SubjectPublicKeyInfo key, and it is either Commercial or lists the assembly name exactly,
 * case-sensitively.
 */
using System;
using System.Security.Cryptography;

namespace SixLabors.Licensing;

public static class LicenseValidator
{
    public static bool Validate(License license, byte[] publicKey, string assemblyName)
    {
        using var key = ECDsa.Create();
        key.ImportSubjectPublicKeyInfo(publicKey, out _);
        return key.VerifyData(license.SignedBytes, license.Signature, HashAlgorithmName.SHA256)
            && (license.Kind == LicenseKind.Commercial || Array.IndexOf(license.Assemblies, assemblyName) >= 0);
    }
}
