namespace SixLabors.ImageSharp.Formats.Webp;

/// <summary>
/// Options for the webp decoder.
/// </summary>
public sealed class WebpDecoderOptions
{
}
