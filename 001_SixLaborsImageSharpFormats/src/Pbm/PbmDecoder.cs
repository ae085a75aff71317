namespace SixLabors.ImageSharp.Formats.Pbm;

/// <summary>
/// Decoder for generating an image out of a portable bitmap format stream.
/// </summary>
public sealed class PbmDecoder : ImageDecoder
{
    /// <summary>
    /// Gets the shared instance.
    /// </summary>
    public static PbmDecoder Instance { get; } = new PbmDecoder();
}
