using SixLabors.ImageSharp.PixelFormats;

namespace SixLabors.ImageSharp.Formats.Webp;

/// <summary>
/// Decoder to create new images from a stream for the webp file format.
/// </summary>
public sealed class WebpDecoder : SpecializedImageDecoder<WebpDecoderOptions>
{
    /// <summary>
    /// Gets the shared instance.
    /// </summary>
    public static WebpDecoder Instance { get; } = new WebpDecoder();
}
