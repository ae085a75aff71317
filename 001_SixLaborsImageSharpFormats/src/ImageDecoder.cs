using ImageMagick;

namespace SixLabors.ImageSharp.Formats;

/// <summary>
/// Decoder for generating an image out of a stream in the format that the decoder's name gives.
/// </summary>
public abstract class ImageDecoder
{
    /// <summary>
    /// Decodes the stream, read in this decoder's format only, into an image.
    /// </summary>
    public Image Decode(Stream stream)
    {
        var format = Enum.Parse<MagickFormat>(this.GetType().Name.Replace("Decoder", string.Empty), true);
        using var image = new MagickImage(stream, format);
        return new Image((int)image.Width, (int)image.Height, image.GetPixels().ToByteArray(PixelMapping.RGBA));
    }
}
