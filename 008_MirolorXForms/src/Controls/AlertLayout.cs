/*
 * Builds a modal confirm card over a page: the grid itself is a translucent black backdrop holding
 * a centred white frame. Show adds it to the given RelativeLayout stretched to the layout's full
 * size. Both buttons go through Close, which removes the overlay before running YesClicked or
 * NoClicked. The page's Disappearing event removes it too, so leaving the page takes it down.
 */
using System;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A confirm box laid over a page's RelativeLayout: title, subtitle, any content view, and
    /// yes/no buttons. Show covers the layout; either button hides it and then calls its action.
    /// It also hides when the page disappears.
    /// </summary>
    public class AlertLayout : Grid
    {
        readonly RelativeLayout layout;
        readonly Label titleLabel = new Label { FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
        readonly Label subTitleLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
        readonly ContentView contentHolder = new ContentView();

        public AlertLayout(Page page, RelativeLayout layout)
        {
            this.layout = layout;
            var yes = new Button { Text = "确定", HorizontalOptions = LayoutOptions.FillAndExpand };
            var no = new Button { Text = "取消", HorizontalOptions = LayoutOptions.FillAndExpand };
            yes.Clicked += (sender, e) => Close(YesClicked);
            no.Clicked += (sender, e) => Close(NoClicked);
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.4);
            // The button row places no to the left of yes, and the content view sits between the
            // subtitle and the buttons.
            Children.Add(new Frame
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(30, 0),
                Content = new StackLayout
                {
                    Children = { titleLabel, subTitleLabel, contentHolder, new StackLayout { Orientation = StackOrientation.Horizontal, Children = { no, yes } } }
                }
            });
            page.Disappearing += (sender, e) => Hide();
        }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        public string SubTitle
        {
            get { return subTitleLabel.Text; }
            set { subTitleLabel.Text = value; }
        }

        public View Content
        {
            get { return contentHolder.Content; }
            set { contentHolder.Content = value; }
        }

        public Action YesClicked { get; set; }

        public Action NoClicked { get; set; }

        public void Show()
        {
            // The check keeps a second Show from adding the same view twice.
            if (layout.Children.Contains(this))
                return;
            // Relative width and height constraints keep the overlay the size of the layout when
            // it resizes.
            layout.Children.Add(this, Constraint.Constant(0), Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width), Constraint.RelativeToParent(p => p.Height));
        }

        public void Hide()
        {
            layout.Children.Remove(this);
        }

        void Close(Action action)
        {
            // Hiding before the action lets the action call Show again, e.g. to reopen the box
            // with new text.
            Hide();
            if (action != null)
                action();
        }
    }
}
