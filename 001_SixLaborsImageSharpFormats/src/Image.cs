using SixLabors.ImageSharp.PixelFormats;

namespace SixLabors.ImageSharp;

/// <summary>
/// A decoded image.
/// </summary>
public sealed class Image
{
    private readonly byte[] rgba;

    internal Image(int width, int height, byte[] rgba)
    {
        this.Width = width;
        this.Height = height;
        this.rgba = rgba;
    }

    /// <summary>
    /// Gets the width in pixels.
    /// </summary>
    public int Width { get; }

    /// <summary>
    /// Gets the height in pixels.
    /// </summary>
    public int Height { get; }

    /// <summary>
    /// Gets the pixel at x, y.
    /// </summary>
    public Rgba32 this[int x, int y]
    {
        get
        {
            int i = ((y * this.Width) + x) * 4;
            return new Rgba32(this.rgba[i], this.rgba[i + 1], this.rgba[i + 2], this.rgba[i + 3]);
        }
    }
}
