/*
 * Signs license keys with a P-256 key made once per test run and runs the license validation task
 * on them, checking both the pass or fail result and the logged error text.
 */
using System.Security.Cryptography;
using System.Text;
using Microsoft.Build.Utilities;
using SixLabors.Licensing;
using Xunit;

namespace Tests;

public class LicenseTests
{
    private static readonly ECDsa Key = ECDsa.Create(ECCurve.NamedCurves.nistP256);

    /// <summary>
    /// Defaults AssemblyName to Tests only when a case left it null, supplies the matching public
    /// key as base64 SubjectPublicKeyInfo, and returns Execute's result with errors joined by
    /// newlines.
    /// </summary>
    private static (bool Passed, string Errors) Run(ValidateLicenseTask task)
    {
        var engine = new BuildEngine();
        task.BuildEngine = engine;
        task.AssemblyName ??= "Tests";
        task.PublicKey = Convert.ToBase64String(Key.ExportSubjectPublicKeyInfo());
        return (task.Execute(), string.Join("\n", engine.Errors));
    }

    /// <summary>
    /// Community passes only for the listed name in its exact case; Commercial passes even for an
    /// unlisted assembly but fails when tampered.
    /// </summary>
    [Theory]
    [InlineData("Community", "Tests", false, true)]
    [InlineData("Community", "tests", false, false)]
    [InlineData("Commercial", "Other", false, true)]
    [InlineData("Commercial", "Tests", true, false)]
    public void SignedLicenseCoversItsAssemblies(string kind, string assemblyName, bool tampered, bool passes)
    {
        string json = $$"""{"Id":"L1","Kind":"{{kind}}","Assemblies":["Tests"]}""";
        string signature = Convert.ToBase64String(Key.SignData(Encoding.UTF8.GetBytes(json), HashAlgorithmName.SHA256));
        // Tampering alters the payload after signing, so the signature no longer matches; the key
        // is base64 payload, a dot, then the signature.
        string payload = tampered ? json.Replace("L1", "L2") : json;
        var (passed, errors) = Run(new() { LicenseKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(payload)) + "." + signature, AssemblyName = assemblyName });

        Assert.Equal(passes, passed);
        Assert.Equal(passes, !errors.StartsWith("Six Labors license validation failed."));
    }

    [Theory]
    [InlineData("", null, "No Six Labors license found.")]
    [InlineData("", "a.lic|b.lic", "Multiple Six Labors license files found.")]
    [InlineData("", "missing.lic", "Six Labors license file not found at: missing.lic.")]
    [InlineData("", "empty.lic", "Six Labors license is empty.")]
    [InlineData("abc", null, "Exception while validating Six Labors license:")]
    public void BadLicenseInputFails(string licenseKey, string files, string message)
    {
        // Creates a whitespace-only file so the empty.lic case finds an existing file with no real
        // content.
        File.WriteAllText("empty.lic", " ");
        var (passed, errors) = Run(new() { LicenseKey = licenseKey, LicenseFilePath = files?.Split('|').Select(f => new TaskItem(f)).ToArray() });

        Assert.False(passed);
        Assert.StartsWith(message, errors);
    }

    [Theory]
    [InlineData("", false)]
    [InlineData("key.snk", true)]
    public void InternalAssemblyNeedsStrongKey(string strongKey, bool passes)
    {
        Assert.Equal(passes, Run(new() { AssemblyName = "SixLabors.Example", StrongKey = strongKey }).Passed);
    }
}
