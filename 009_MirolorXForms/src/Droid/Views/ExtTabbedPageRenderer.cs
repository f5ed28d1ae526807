/*
 * Draws a tabbed page as the current child page's view, with a bottom bar of radio buttons and
 * numeric badges drawn over it. The constructor builds the bar, and OnElementChanged adds one
 * button and one badge renderer per child page in child order, so button Tag, badge index and
 * child index all match. Checking a button sets CurrentPage, and CurrentPage changes go through
 * SwitchContent, which keeps one native view per visited page, shows only the current one and
 * syncs the buttons' checked state. OnLayout pins the bar to the bottom 48 dp and places each
 * badge over its tab.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AWidget = Android.Widget;
using Mirolor.XForms.Views;
using AGraphics = Android.Graphics;
using ACOntent = Android.Content;
using System.Collections.Generic;
using Mirolor.XForms.Controls;

namespace Mirolor.XForms.Droid.Views
{
    public class ExtTabbedPageRenderer : VisualElementRenderer<ExtTabbedPage>
    {
        /// <summary>
        /// Marker used as a view Tag: SwitchContent removes any child view not tagged with it, so
        /// page views, the tab bar and badges tagged this way are kept.
        /// </summary>
        public class ExtJavaObject : Java.Lang.Object
        {
            public object Data { get; set; }
        }
        AWidget.FrameLayout layout;
        AWidget.RadioGroup radioGroup;
        /// <summary>
        /// Static, so SwitchContent calls from every instance of this renderer run one at a time.
        /// </summary>
        static readonly object lockObj = new object();
        /// <summary>
        /// Badge renderers, one per child page, in child order.
        /// </summary>
        List<IVisualElementRenderer> frameRenders;
        /// <summary>
        /// Whether the tab bar and badges have been added as child views; the first SwitchContent
        /// call with a non-null page sets it.
        /// </summary>
        bool isInit;
        public ExtTabbedPageRenderer()
        {
            this.frameRenders = new List<IVisualElementRenderer>();
            AutoPackage = false;
            radioGroup = new AWidget.RadioGroup(Context)
            {
                Orientation = AWidget.Orientation.Horizontal
            };
            // The white group sits inside a gray frame with a 1 px top margin, so a gray line
            // shows above the tabs.
            radioGroup.SetBackgroundColor(AGraphics.Color.White);

            var p = new AWidget.FrameLayout.LayoutParams(AWidget.FrameLayout.LayoutParams.MatchParent, AWidget.FrameLayout.LayoutParams.MatchParent);
            p.SetMargins(0, 1, 0, 0);

            layout = new AWidget.FrameLayout(Context);
            layout.SetBackgroundColor(AGraphics.Color.Gray);

            layout.AddView(radioGroup, p);
		}

        protected override void OnElementChanged(ElementChangedEventArgs<ExtTabbedPage> e)
        {
            base.OnElementChanged(e);
            var element = e.NewElement;

            // With no children no buttons or badges are made, but SwitchContent still runs.
            if (element.Children.Count > 0)
            {
                var index = 0;
                foreach (var item in element.Children)
                {
                    var btn = new AWidget.RadioButton(Context)
                    {
                        Text = item.Title,
                        Gravity = Android.Views.GravityFlags.Center
                    };
                    // Pressed or checked tabs use TintColor and all others use gray; the empty
                    // state set matches every state, so it has to come last.
                    int[] colors = new int[] { element.TintColor.ToAndroid(), element.TintColor.ToAndroid(), AGraphics.Color.Gray };
                    int[][] states = new int[3][];
                    states[0] = new int[] { Android.Resource.Attribute.StatePressed };
                    states[1] = new int[] { Android.Resource.Attribute.StateChecked };
                    states[2] = new int[] { };

                    var csl = new Android.Content.Res.ColorStateList(states, colors);
                    btn.SetTextColor(csl);
                    btn.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                    // A transparent button drawable hides the radio circle, leaving only text and
                    // icon.
                    btn.SetButtonDrawable(Android.Resource.Color.Transparent);
                    if (!string.IsNullOrEmpty(item.Icon))
                    {
                        var icon = ResourceManager.GetDrawable(Xamarin.Forms.Forms.Context.Resources, item.Icon);
                        // The icon is 30 dp square and sits as the top compound drawable, where
                        // btnCheckedChanged later tints it.
                        icon.SetBounds(0, 0, (int)(Context.ToPixels(30)), (int)(Context.ToPixels(30)));
                        btn.SetCompoundDrawables(null, icon, null, null);
                    }
                    // The tag is the child index that btnCheckedChanged uses to set CurrentPage.
                    btn.Tag = index;
                    btn.CheckedChange += async (sender, e1) =>
                    {
                        btnCheckedChanged(btn);
                    };
                    var p = new AWidget.RadioGroup.LayoutParams(AWidget.RadioGroup.LayoutParams.MatchParent, AWidget.RadioGroup.LayoutParams.MatchParent);
                    p.Weight = 1f;
                    p.SetMargins(0, 6, 0, 6);
                    p.Gravity = Android.Views.GravityFlags.Center;
                    radioGroup.AddView(btn, p);


                    // A badge is made for every child whether or not it has a badge value, so
                    // badge i always belongs to tab i.
                    var frame = new NumberFrame();
                    frame.FontSize = 12;

                    frame.TextColor = Color.White;
                    frame.BackgroundColor = Color.Red;
                    frame.BorderWidth = 0f;
                    var renderer = RendererFactory.GetRenderer(frame);
                    this.frameRenders.Add(renderer);


                    index++;
                    // When a child's Icon changes, the new icon is loaded and the current tint
                    // state is reapplied; any exception here is swallowed.
                    item.PropertyChanged += (sender, e1) =>
                    {
                        if (e1.PropertyName == Page.IconProperty.PropertyName)
                        {
                            try
                            {
                                var icon = ResourceManager.GetDrawable(Xamarin.Forms.Forms.Context.Resources, item.Icon);
                                icon.SetBounds(0, 0, (int)(btn.Context.ToPixels(30)), (int)(btn.Context.ToPixels(30)));
                                btn.SetCompoundDrawables(null, icon, null, null);
                                btnCheckedChanged(btn);
                            }
                            catch
                            {

                            }
                        }
                    };
                }
                (radioGroup.GetChildAt(Math.Max(0, element.Children.IndexOf(element.CurrentPage))) as AWidget.RadioButton).Checked = true;
                // Badges are drawn from the current Badges value straight away, not only after it
                // changes.
                UpdateBadges();
            }
            SwitchContent(element.CurrentPage);
        }

        /// <summary>
        /// Only a checked button moves CurrentPage, through its Tag index, and gets its top icon
        /// tinted with TintColor; unchecking clears the tint. Index 1 of GetCompoundDrawables is
        /// the top drawable, which is null when the tab has no icon.
        /// </summary>
        void btnCheckedChanged(AWidget.RadioButton btn)
        {
            if (btn.Checked)
            {
                this.Element.CurrentPage = this.Element.Children[(int)btn.Tag];
                btn.GetCompoundDrawables()[1]?.SetColorFilter(this.Element.TintColor.ToAndroid(), AGraphics.PorterDuff.Mode.SrcIn);
            }
            else
            {
                btn.GetCompoundDrawables()[1]?.SetColorFilter(null);
            }
        }

        void UpdateBadges()
        {
            // Each Badges entry i sets badge i, and text that is not an integer counts as 0.
            if (this.Element.Badges != null && this.Element.Badges.Count > 0)
            {
                for (var i = 0; i < this.Element.Badges.Count; i++)
                {
                    var frame = this.frameRenders[i].Element as NumberFrame;

                    var num = 0;
                    int.TryParse(this.Element.Badges[i], out num);
                    // A positive value gives a 16 dp round badge showing the number, so "3" shows
                    // 3; a negative value gives a 10 dp dot with no text; zero sets HeightRequest
                    // back to -1.
                    if (num > 0)
                    {
                        frame.HeightRequest = 16;
                        frame.Radius = 8;
                        frame.Number = num;
                    }
                    else if (num < 0)
                    {
                        frame.HeightRequest = 10;
                        frame.Radius = 5;
                        frame.Number = num;
                        frame.InnerLabel.Text = string.Empty;
                        frame.WidthRequest = 10;
                    }
                    else if (num == 0)
                    {
                        frame.HeightRequest = -1;
                    }
                }
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == nameof(ExtTabbedPage.CurrentPage))
            {
                SwitchContent(Element.CurrentPage);
            }
            if (e.PropertyName == ExtTabbedPage.BadgesProperty.PropertyName)
            {
                UpdateBadges();
            }
        }

        /// <summary>
        /// Holds the static lock while it rebuilds the children; a null page returns after hiding
        /// the keyboard and before any view changes.
        /// </summary>
        protected virtual void SwitchContent(Page view)
        {
            lock (lockObj)
            {
                Context.HideKeyboard(this);
                if (view == null)
                    return;
                for (int i = 0; i < this.ChildCount; i++)
                {
                    // i-- revisits the same index after a removal, because the next child shifts
                    // into it.
                    if (GetChildAt(i).Tag is ExtJavaObject == false)
                    {
                        RemoveViewAt(i--);
                    }
                }

                // Page views are inserted at index 0, ahead of the tab bar and badges, so the
                // first ChildCount - 1 - badge count children are pages: with 2 cached pages and 3
                // badges, ChildCount is 6 and j runs over 0 and 1. On the first call there are no
                // children, so the bound is negative and nothing is hidden.
                for (var j = 0; j < this.ChildCount - 1 - this.frameRenders.Count; j++)
                {
                    this.GetChildAt(j).Visibility = Android.Views.ViewStates.Invisible;
                }

                // Each page's native renderer is looked up through App.Shared.GetRenderer, so a
                // page visited before reuses its view instead of getting a new one.
                IVisualElementRenderer renderer = App.Shared.GetRenderer.Invoke(null, new object[] { view }) as IVisualElementRenderer;
                if (renderer == null)
                {
                    App.Shared.SetRenderer.Invoke(null, new object[] { view, RendererFactory.GetRenderer(view) });
                    renderer = App.Shared.GetRenderer.Invoke(null, new object[] { view }) as IVisualElementRenderer;
                    renderer.ViewGroup.Tag = new ExtJavaObject();
                    // Index 0 puts the page beneath the tab bar and badges in drawing order.
                    AddView(renderer.ViewGroup, 0);
                }
                else
                {
                    renderer.ViewGroup.Visibility = Android.Views.ViewStates.Visible;
                }
                // On the first call only, the tab bar and then each badge are added after the
                // first page, which makes them the last children.
                if (!isInit)
                {
                    layout.Tag = new ExtJavaObject();
                    AddView(layout);
                    foreach (var item in frameRenders)
                    {
                        item.ViewGroup.Tag = new ExtJavaObject();
                        AddView(item.ViewGroup);
                    }
                    isInit = true;
                }
            }
            try
            {
                // Posted to the main thread, this checks only the button of CurrentPage and
                // reapplies every button's tint; exceptions from posting are swallowed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    var selectedIndex = Element.Children.IndexOf(Element.CurrentPage);
                    for (var i = 0; i < Element.Children.Count; i++)
                    {
                        var btn = radioGroup.GetChildAt(i) as AWidget.RadioButton;
                        btn.Checked = i == selectedIndex;
                        btnCheckedChanged(btn);
                    }
                });
            }
            catch
            {

            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Window attach and detach are forwarded to the page as appearing and disappearing
            // through App.Shared's invokers.
            App.Shared.SendAppearing.Invoke(Element, null);
        }
        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            App.Shared.SendDisappearing.Invoke(Element, null);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            // The bar is measured and laid out at exactly the full width and 48 dp high, flush
            // with the bottom edge.
            var tabHeight = (int)(Context.ToPixels(48));
            layout.Measure(Android.Views.View.MeasureSpec.MakeMeasureSpec(r - l, Android.Views.MeasureSpecMode.Exactly), Android.Views.View.MeasureSpec.MakeMeasureSpec(tabHeight, Android.Views.MeasureSpecMode.Exactly));
            layout.Layout(l, b - tabHeight, r, b);
            var width = Context.FromPixels(r);
            for (var i = 0; i < frameRenders.Count; i++)
            {
                var childView = frameRenders[i];
                // Badge x in dp is the center of tab i plus 10: with a 360 dp width and 4 tabs,
                // tab 1 gets 90 × 1.5 + 10 = 145. Its y is 4 dp below the bar's top, and its size
                // is the badge's own width and height requests.
                var x = width / frameRenders.Count * (i + 0.5) + 10;
                childView.Element.Layout(new Rectangle(x, Context.FromPixels(b - tabHeight) + 4, childView.Element.WidthRequest, childView.Element.HeightRequest));
                childView.UpdateLayout();
            }

        }
    }
}
