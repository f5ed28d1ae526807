/*
 * Builds one chat list row as a RelativeLayout holding, in this order, a centered time label, the
 * inflated message layout placed below it, and a hidden overlay that spans the message layout's
 * height. The constructor does all the work. The overlay's position is tied to whatever id the
 * inflated layout ends up with.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Util;
using Android.Text;
using Android.OS;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// 聊天Item容器.
    /// </summary>
    public class ChattingItemContainer : RelativeLayout
    {
        /// <summary>
        /// 资源
        /// </summary>
        private int mResource;

        /// <summary>
        /// Inflater.
        /// </summary>
        private LayoutInflater mInflater;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="ChattingItemContainer"/> class.
        /// </summary>
        public ChattingItemContainer(LayoutInflater inflater, int resource)
            : base(inflater.Context)
        {
            mInflater = inflater;
            mResource = resource;
            // The id chatting_time_tv lets the content's Below rule find this label, and it is
            // also the id row builders look up to show or hide the time.
            TextView textView = new TextView(Context, null, Resource.Style.ChattingUISplit);
            textView.Id = Resource.Id.chatting_time_tv;
            textView.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
            RelativeLayout.LayoutParams p1 = new RelativeLayout.LayoutParams(
                                                ViewGroup.LayoutParams.WrapContent,
                                                ViewGroup.LayoutParams.WrapContent);
            p1.AddRule(LayoutRules.CenterHorizontal);
            p1.SetMargins(0, Resources.GetDimensionPixelSize(Resource.Dimension.NormalPadding), 0, Resources.GetDimensionPixelSize(Resource.Dimension.NormalPadding));
            AddView(textView, p1);

            // The layout is inflated without a parent, so any layout params on its root are
            // dropped and replaced by p2 below.
            View childView = mInflater.Inflate(mResource, null);
            int id = childView.Id;
            // -1 is View.NoId. A content layout without its own id gets chatting_content_area so
            // the overlay below has something to align to.
            if (id == -1)
            {
                id = Resource.Id.chatting_content_area;
                childView.Id = (id);
            }

            RelativeLayout.LayoutParams p2 = new RelativeLayout.LayoutParams(
                                ViewGroup.LayoutParams.MatchParent,
                                ViewGroup.LayoutParams.WrapContent);
            // Below stacks the content under the time label, so a hidden (Gone) label lets the
            // content move up.
            p2.AddRule(LayoutRules.Below, Resource.Id.chatting_time_tv);
            p2.AddRule(LayoutRules.LeftOf, Resource.Id.chatting_checkbox);
            AddView(childView, p2);

            View maskView = new View(Context);
            maskView.Id = (Resource.Id.chatting_maskview);
            // The overlay starts Gone and takes no space until something makes it visible.
            maskView.Visibility = (ViewStates.Gone);
            RelativeLayout.LayoutParams p3 = new RelativeLayout.LayoutParams(
                                                ViewGroup.LayoutParams.MatchParent,
                                                ViewGroup.LayoutParams.MatchParent);
            // Aligning top and bottom to the content id makes the overlay cover only the message
            // area, not the time label above it.
            p3.AddRule(LayoutRules.AlignTop, id);
            p3.AddRule(LayoutRules.AlignBottom, id);
            AddView(maskView, p3);
        }
    }

}
