/*
 * Round-trips a tiny image through each decoder: Magick.NET encodes a 5x3 white image with one
 * black pixel at (3,1), the decoder reads it back, and the test checks size and pixels within a
 * per-format tolerance.
 */
using ImageMagick;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Pbm;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Formats.Tga;
using SixLabors.ImageSharp.Formats.Webp;
using Xunit;

namespace Tests;

public class DecoderTests
{
    /// <summary>
    /// JPEG and WebP get 48 so channels may drift that far from pure black or white; the other
    /// formats must decode exactly.
    /// </summary>
    public static TheoryData<ImageDecoder, MagickFormat, int> Formats => new()
    {
        { BmpDecoder.Instance, MagickFormat.Bmp, 0 },
        { GifDecoder.Instance, MagickFormat.Gif, 0 },
        { JpegDecoder.Instance, MagickFormat.Jpeg, 48 },
        { PbmDecoder.Instance, MagickFormat.Pbm, 0 },
        { PngDecoder.Instance, MagickFormat.Png, 0 },
        { TgaDecoder.Instance, MagickFormat.Tga, 0 },
        { WebpDecoder.Instance, MagickFormat.WebP, 48 },
    };

    private static MemoryStream Write(MagickFormat format)
    {
        using var image = new MagickImage(MagickColors.White, 5, 3);
        image.GetPixels().SetPixel(3, 1, [0, 0, 0]);
        return new MemoryStream(image.ToByteArray(format));
    }

    [Theory]
    [MemberData(nameof(Formats))]
    public void DecodesItsFormat(ImageDecoder decoder, MagickFormat format, int tolerance)
    {
        var image = decoder.Decode(Write(format));

        Assert.Equal((5, 3), (image.Width, image.Height));
        var dark = image[3, 1];
        Assert.All(new[] { dark.R, dark.G, dark.B }, b => Assert.InRange(b, 0, tolerance));
        Assert.Equal(255, dark.A);
        // Pixel (1,2) stays white, so with tolerance 48 its red must lie in 207..255, and with 0
        // it must be exactly 255.
        Assert.InRange(image[1, 2].R, 255 - tolerance, 255);
    }

    [Fact]
    public void OtherFormatThrows()
    {
        // PNG bytes handed to the BMP decoder must fail, since the decoder reads only its own
        // format.
        Assert.ThrowsAny<MagickException>(() => BmpDecoder.Instance.Decode(Write(MagickFormat.Png)));
    }
}
