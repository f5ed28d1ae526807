/*
 * Swipe menu list callbacks: a menu item click by row position and index that returns a bool, an
 * item click on a SwipeMenuView, swipe start and end per position, and a creator that fills a
 * SwipeMenu.
 */
using Android.Views;
using JavaGL = Java.Lang;
namespace PullToRefresharp.SwipeMenuList
{
    public interface IOnMenuItemClickListener
    {
        bool OnMenuItemClick(int position, SwipeMenu menu, int index);
    }
    public interface IOnSwipeItemClickListener
    {
        void OnItemClick(SwipeMenuView view, SwipeMenu menu, int index);
    }
    public interface IOnSwipeListener
    {
        void OnSwipeStart(int position);
        void OnSwipeEnd(int position);
    }
    public interface ISwipeMenuCreator
    {
        void Create(SwipeMenu menu);
    }
}
