namespace SixLabors.ImageSharp.Formats.Tga;

/// <summary>
/// Decoder for generating an image out of a Truevision TGA stream.
/// </summary>
public sealed class TgaDecoder : ImageDecoder
{
    /// <summary>
    /// Gets the shared instance.
    /// </summary>
    public static TgaDecoder Instance { get; } = new TgaDecoder();
}
