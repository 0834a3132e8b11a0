namespace ImageHelper
{
    /// <summary>
    /// Image format told by a file header.
    /// </summary>
    public enum ImageType
    {
        Null,
        Png,
        Jpg,
        Gif,
        Bmp
    }
}
