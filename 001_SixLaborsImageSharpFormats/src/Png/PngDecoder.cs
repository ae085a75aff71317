using SixLabors.ImageSharp.PixelFormats;

namespace SixLabors.ImageSharp.Formats.Png;

/// <summary>
/// Decoder for generating an image out of a png encoded stream.
/// </summary>
public sealed class PngDecoder : SpecializedImageDecoder<PngDecoderOptions>
{
    /// <summary>
    /// Gets the shared instance.
    /// </summary>
    public static PngDecoder Instance { get; } = new PngDecoder();
}
