namespace SixLabors.ImageSharp.Formats.Jpeg;

/// <summary>
/// Options for the jpeg decoder.
/// </summary>
public sealed class JpegDecoderOptions
{
}
