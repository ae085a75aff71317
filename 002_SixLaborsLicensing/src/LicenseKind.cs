/*
 * Defines the two license kinds, community and commercial, as enum values.
 */
namespace SixLabors.Licensing;

public enum LicenseKind
{
    Community,
    Commercial
}
