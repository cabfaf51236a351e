/// <summary>Depths a head image is drawn at.</summary>
public static class ImageType
{
    /// <summary>The head inside a seat's circular frame, drawn just above it.</summary>
    public const int BoardCircle = 1;
}
