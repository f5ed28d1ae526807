// Stand-in for Xamarin.Forms' Android platform: whether the activity shows its title bar.
namespace Xamarin.Forms
{
    public enum AndroidTitleBarVisibility
    {
        Default = 0,
        Never = 1,
    }
}
