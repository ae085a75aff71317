namespace SixLabors.ImageSharp.Formats.Bmp;

/// <summary>
/// Options for the bmp decoder.
/// </summary>
public sealed class BmpDecoderOptions
{
}
