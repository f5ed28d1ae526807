// Stand-in for Acr.UserDialogs (not served): how a loading overlay covers the screen behind it.
namespace Acr.UserDialogs
{
    public enum MaskType
    {
        None,
        Clear,
        Black,
        Gradient
    }
}
