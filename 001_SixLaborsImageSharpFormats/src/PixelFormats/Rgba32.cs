namespace SixLabors.ImageSharp.PixelFormats;

/// <summary>
/// A pixel of red, green, blue and alpha bytes.
/// </summary>
/// <param name="R">Gets the red byte.</param>
/// <param name="G">Gets the green byte.</param>
/// <param name="B">Gets the blue byte.</param>
/// <param name="A">Gets the alpha byte.</param>
public readonly record struct Rgba32(byte R, byte G, byte B, byte A);
