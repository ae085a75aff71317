namespace SixLabors.ImageSharp.Formats;

/// <summary>
/// Decoder that takes options of the type <typeparamref name="T"/>.
/// </summary>
public abstract class SpecializedImageDecoder<T> : ImageDecoder
{
}
