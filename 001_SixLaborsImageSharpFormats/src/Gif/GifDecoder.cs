using SixLabors.ImageSharp.PixelFormats;

namespace SixLabors.ImageSharp.Formats.Gif;

/// <summary>
/// Image decoder for generating an image out of a gif stream.
/// </summary>
public sealed class GifDecoder : ImageDecoder
{
    /// <summary>
    /// Gets the shared instance.
    /// </summary>
    public static GifDecoder Instance { get; } = new GifDecoder();
}
