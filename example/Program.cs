/*
 * Decodes every image file named on the command line and prints its width, height and top-left
 * pixel. The decoder is picked from the lowercased extension, so .JPG also works; any other
 * extension throws NotSupportedException, which stops the loop and leaves later paths unprocessed.
 */
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Pbm;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Formats.Tga;
using SixLabors.ImageSharp.Formats.Webp;

foreach (string path in args)
{
    ImageDecoder decoder = Path.GetExtension(path).ToLowerInvariant() switch
    {
        ".bmp" => BmpDecoder.Instance,
        ".gif" => GifDecoder.Instance,
        ".jpg" or ".jpeg" => JpegDecoder.Instance,
        ".pbm" or ".pgm" or ".ppm" => PbmDecoder.Instance,
        ".png" => PngDecoder.Instance,
        ".tga" => TgaDecoder.Instance,
        ".webp" => WebpDecoder.Instance,
        _ => throw new NotSupportedException("No decoder for " + path),
    };
    using var stream = File.OpenRead(path);
    var image = decoder.Decode(stream);
    Console.WriteLine($"{path}: {image.Width}x{image.Height} {image[0, 0]}");
}
