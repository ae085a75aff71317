/*
 * An MSBuild task that decides whether a build may pass a license check. Assemblies whose name has
 * the reserved prefix skip validation, but only when a strong key is supplied. Other assemblies
 * take the license text from LicenseKey if it is not blank, otherwise from exactly one listed
 * file. The text is trimmed, deserialized and checked against the base64 PublicKey and the
 * AssemblyName. Each failure, including any exception, is logged through LogLicenseError, and
 * Execute then returns false.
 */
using System;

namespace SixLabors.Licensing;

public class ValidateLicenseTask : Microsoft.Build.Utilities.Task
{
    /// <summary>
    /// Only its non-emptiness is tested, and only for prefixed assemblies; the empty default makes
    /// an unset property fail that test.
    /// </summary>
    public string StrongKey { get; set; } = string.Empty;

    public string LicenseKey { get; set; } = string.Empty;

    /// <summary>
    /// Selects which message LogLicenseError logs; it never changes what Execute returns.
    /// </summary>
    public bool IsDebugBuild { get; set; }

    [Microsoft.Build.Framework.Required]
    public string AssemblyName { get; set; }

    [Microsoft.Build.Framework.Required]
    public string PublicKey { get; set; }

    /// <summary>
    /// Candidate license files, read only when LicenseKey is blank; exactly one item is accepted.
    /// </summary>
    public Microsoft.Build.Framework.ITaskItem[] LicenseFilePath { get; set; }

    public override bool Execute()
    {
        try
        {
            // The prefix match ignores case, so lower-case spellings of the prefix also count as
            // internal.
            if (AssemblyName.StartsWith("SixLabors.", StringComparison.OrdinalIgnoreCase))
            {
                if (string.IsNullOrEmpty(this.StrongKey))
                {
                    this.Log.LogError("Strong key is required for internal Six Labors project: " + AssemblyName);
                    return false;
                }
                else
                {
                    this.Log.LogMessage(Microsoft.Build.Framework.MessageImportance.Low, "Validation skipped for internal Six Labors project: " + AssemblyName);
                    return true;
                }
            }

            string licenseText;
            // An explicit key takes precedence over any listed files, even when files are present.
            if (!string.IsNullOrWhiteSpace(this.LicenseKey))
            {
                licenseText = this.LicenseKey.Trim();
            }
            else
            {
                // A null array and an empty array are both treated as no license found.
                if (this.LicenseFilePath == null || this.LicenseFilePath.Length == 0)
                {
                    this.LogLicenseError(
                        "No Six Labors license found. Set $(SixLaborsLicenseKey), set $(SixLaborsLicenseFile), or add a 'sixlabors.lic' file to the project/workspace.\nPlease obtain a license from https://licensing.example/pricing/",
                        "No Six Labors license found.");
                    return false;
                }

                if (this.LicenseFilePath.Length > 1)
                {
                    this.LogLicenseError(
                        "Multiple Six Labors license files found. Please set $(SixLaborsLicenseFile) to the correct path.",
                        "Multiple Six Labors license files found. Set SixLaborsLicenseFile to the correct path.");
                    return false;
                }

                string licenseFilePath = this.LicenseFilePath[0].ItemSpec;
                if (!System.IO.File.Exists(licenseFilePath))
                {
                    this.LogLicenseError(
                        "Six Labors license file not found at: " + licenseFilePath + ".\nPlease obtain a license from https://licensing.example/pricing/",
                        "Six Labors license file not found at: " + licenseFilePath + ".");
                    return false;
                }

                licenseText = System.IO.File.ReadAllText(licenseFilePath).Trim();
            }

            // Only a file holding whitespace can reach this branch, because a blank LicenseKey
            // falls through to the file path.
            if (string.IsNullOrWhiteSpace(licenseText))
            {
                this.LogLicenseError("Six Labors license is empty.\nPlease obtain a license from https://licensing.example/pricing/", "Six Labors license is empty.");
                return false;
            }

            var license = LicenseSerializer.Deserialize(licenseText);

            // A malformed base64 PublicKey makes Convert.FromBase64String throw FormatException,
            // which the catch below turns into a logged failure.
            bool valid = LicenseValidator.Validate(license, Convert.FromBase64String(this.PublicKey), this.AssemblyName);
            if (!valid)
            {
                this.LogLicenseError("Six Labors license validation failed.\nPlease obtain a license from https://licensing.example/pricing/", "Six Labors license validation failed.");
                return false;
            }

            this.Log.LogMessage(Microsoft.Build.Framework.MessageImportance.Low, $"Six Labors license validated: {license.Kind} / {license.Id}");
            return true;
        }
        catch (Exception ex)
        {
            // The release message flattens the stack trace onto one line, while the debug reason
            // carries only the exception message.
            this.LogLicenseError(
                "Exception while validating Six Labors license: " + ex.Message + " " + ex.StackTrace?.Replace(Environment.NewLine, " ") + "\nPlease obtain a license from https://licensing.example/pricing/",
                "Exception while validating Six Labors license: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// In debug builds the release message is dropped and the short reason plus fixed guidance is
    /// logged instead; both cases log an error, not a warning.
    /// </summary>
    private void LogLicenseError(string releaseMessage, string reason)
        => this.Log.LogError(
            this.IsDebugBuild ? reason + " This Debug build can continue, but Release builds require a valid license.\nSet SixLaborsLicenseKey, set SixLaborsLicenseFile, or add 'sixlabors.lic' to your project.\nIf you use an assembly-scoped community key, ensure it covers this project's exact AssemblyName.\nPlease obtain a license from https://licensing.example/pricing/" : releaseMessage);
}
