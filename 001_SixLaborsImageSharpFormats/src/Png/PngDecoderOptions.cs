namespace SixLabors.ImageSharp.Formats.Png;

/// <summary>
/// Options for the png decoder.
/// </summary>
public sealed class PngDecoderOptions
{
}
