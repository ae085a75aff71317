namespace SixLabors.ImageSharp.Formats.Bmp;

/// <summary>
/// Image decoder for Windows-specific DIB format.
/// </summary>
public sealed class BmpDecoder : SpecializedImageDecoder<BmpDecoderOptions>
{
    /// <summary>
    /// Gets the shared instance.
    /// </summary>
    public static BmpDecoder Instance { get; } = new BmpDecoder();
}
