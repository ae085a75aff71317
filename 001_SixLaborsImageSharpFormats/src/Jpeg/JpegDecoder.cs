using SixLabors.ImageSharp.PixelFormats;

namespace SixLabors.ImageSharp.Formats.Jpeg;

/// <summary>
/// Decoder for generating an image out of a jpeg stream.
/// </summary>
public sealed class JpegDecoder : SpecializedImageDecoder<JpegDecoderOptions>
{
    /// <summary>
    /// Gets the shared instance.
    /// </summary>
    public static JpegDecoder Instance { get; } = new JpegDecoder();
}
