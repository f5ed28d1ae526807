// Stand-in for XLabs.Core (not served): where an image button puts its image against its text.
namespace XLabs.Enums
{
    public enum ImageOrientation
    {
        ImageToLeft,
        ImageOnTop,
        ImageToRight,
        ImageOnBottom,
        ImageCentered
    }
}
