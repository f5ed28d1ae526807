/*
 * Draws a page's top bar in a grid of three columns (auto, star, auto) and two rows. Row 0 holds
 * the left button cell, the title and the right buttons, and row 1 holds the separator across all
 * columns. Bindable properties push their values into the child controls through change callbacks,
 * while the view-typed properties swap children in and out of the grid by hand. The built-in back
 * button and LeftButtonItem share the left cell, and UpdateLeft decides from both which one shows.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// The bar a page draws at its top: back button (or LeftButtonItem) on the left, Title (or
    /// TitleView) in the middle, RightButtonItems on the right and SeparatorView along the bottom.
    /// New bars take the static default colours, which the app sets at start.
    /// </summary>
    public class ExtNavigationBar : ContentView
    {
        /// <summary>
        /// These are read only by the constructor, so changing them affects bars created
        /// afterwards, not ones already shown.
        /// </summary>
        public static Color DefaultNavigationBarColor = Color.White;
        public static Color DefaultNavigationBarTitleColor = Color.Black;
        public static Color DefaultNavigationBarTintColor = Color.Gray;
        public static Color DefaultNavigationBarSeparatorColor = Color.FromHex("#cfcfcf");

        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(ExtNavigationBar), null,
            propertyChanged: (b, o, n) => ((ExtNavigationBar)b).titleLabel.Text = (string)n);

        public static readonly BindableProperty TitleColorProperty = BindableProperty.Create("TitleColor", typeof(Color), typeof(ExtNavigationBar), Color.Default,
            propertyChanged: (b, o, n) => ((ExtNavigationBar)b).titleLabel.TextColor = (Color)n);

        public static readonly BindableProperty TintColorProperty = BindableProperty.Create("TintColor", typeof(Color), typeof(ExtNavigationBar), Color.Default,
            propertyChanged: (b, o, n) => ((ExtNavigationBar)b).backImage.TintColor = (Color)n);

        /// <summary>
        /// Default true; a change re-runs UpdateLeft, the same as setting LeftButtonItem.
        /// </summary>
        public static readonly BindableProperty HasBackButtonProperty = BindableProperty.Create("HasBackButton", typeof(bool), typeof(ExtNavigationBar), true,
            propertyChanged: (b, o, n) => ((ExtNavigationBar)b).UpdateLeft());

        readonly Grid grid;
        readonly Label titleLabel;
        readonly ExtImageView backImage;
        readonly StackLayout backButton;
        readonly StackLayout rightButtonLayout;
        View titleView;
        View leftButtonItem;
        View separatorView;
        ObservableCollection<View> rightButtonItems;

        public ExtNavigationBar()
        {
            // The bar is 44 high in all; the separator row takes its own height and row 0 the
            // rest.
            HeightRequest = 44;
            BackgroundColor = DefaultNavigationBarColor;

            titleLabel = new Label
            {
                FontSize = 18,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            backImage = new ExtImageView { Source = "btn_back.png", WidthRequest = 12, HeightRequest = 21, VerticalOptions = LayoutOptions.Center };
            backButton = new StackLayout { Padding = new Thickness(15, 0, 20, 0), Children = { backImage } };
            // The tap only calls BackButtonClicked; with none set it does nothing.
            backButton.GestureRecognizers.Add(new TapGestureRecognizer((view) =>
            {
                if (BackButtonClicked != null)
                {
                    BackButtonClicked();
                }
            }));
            rightButtonLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 0, 10, 0),
                Spacing = 10,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };

            grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            // The title spans all three columns so it centres on the whole bar, not on the middle
            // column. It is added first, so the back button and right buttons, added later, are
            // drawn over it where they meet.
            grid.Children.Add(titleLabel, 0, 3, 0, 1);
            grid.Children.Add(backButton, 0, 0);
            grid.Children.Add(rightButtonLayout, 2, 0);
            Content = grid;

            // Setting these through the properties rather than on the label and image runs the
            // change callbacks that pass the colours on, and keeps the getters in step.
            TitleColor = DefaultNavigationBarTitleColor;
            TintColor = DefaultNavigationBarTintColor;
            SeparatorView = new ExtSeparator { Color = DefaultNavigationBarSeparatorColor };
            // An empty collection at start makes the setter subscribe to it, so items added later
            // appear without reassigning.
            RightButtonItems = new ObservableCollection<View>();
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public Color TitleColor
        {
            get { return (Color)GetValue(TitleColorProperty); }
            set { SetValue(TitleColorProperty, value); }
        }

        /// <summary>
        /// Colour of the back arrow; pages give the same colour to their own bar buttons.
        /// </summary>
        public Color TintColor
        {
            get { return (Color)GetValue(TintColorProperty); }
            set { SetValue(TintColorProperty, value); }
        }

        public bool HasBackButton
        {
            get { return (bool)GetValue(HasBackButtonProperty); }
            set { SetValue(HasBackButtonProperty, value); }
        }

        /// <summary>
        /// Runs when the back button is tapped; the page sets what going back does.
        /// </summary>
        public Action BackButtonClicked { get; set; }

        /// <summary>
        /// Shown in place of the title text; null brings the title text back.
        /// </summary>
        public View TitleView
        {
            get { return titleView; }
            set
            {
                if (titleView != null)
                {
                    grid.Children.Remove(titleView);
                }
                titleView = value;
                titleLabel.IsVisible = titleView == null;
                if (titleView != null)
                {
                    // A title view takes only the middle column, unlike the label, so it is
                    // centred between the side cells rather than across the bar.
                    grid.Children.Add(titleView, 1, 0);
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Shown in place of the back button.
        /// </summary>
        public View LeftButtonItem
        {
            get { return leftButtonItem; }
            set
            {
                if (leftButtonItem != null)
                {
                    grid.Children.Remove(leftButtonItem);
                }
                leftButtonItem = value;
                if (leftButtonItem != null)
                {
                    // It goes in the same cell as the back button, and UpdateLeft then hides the
                    // back button so the two do not overlap.
                    grid.Children.Add(leftButtonItem, 0, 0);
                }
                UpdateLeft();
                OnPropertyChanged();
            }
        }

        public View SeparatorView
        {
            get { return separatorView; }
            set
            {
                if (separatorView != null)
                {
                    grid.Children.Remove(separatorView);
                }
                separatorView = value;
                if (separatorView != null)
                {
                    // A null separator leaves row 1 empty, and since that row is Auto it shrinks
                    // to nothing.
                    grid.Children.Add(separatorView, 0, 3, 1, 2);
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The layout holding the right-hand buttons, for pages that place things against it.
        /// </summary>
        public StackLayout RightButtonLayout
        {
            // Anything added to this layout directly is lost on the next change to
            // RightButtonItems, since FillRightButtons clears it first.
            get { return rightButtonLayout; }
        }

        /// <summary>
        /// The right-hand buttons, left to right (none at first); later changes to the collection
        /// show at once.
        /// </summary>
        public ObservableCollection<View> RightButtonItems
        {
            get { return rightButtonItems; }
            set
            {
                if (rightButtonItems != null)
                {
                    // Unhooking the old collection keeps its later changes from rebuilding this
                    // bar's buttons after it has been replaced.
                    rightButtonItems.CollectionChanged -= RightButtonItemsChanged;
                }
                rightButtonItems = value;
                if (rightButtonItems != null)
                {
                    rightButtonItems.CollectionChanged += RightButtonItemsChanged;
                }
                FillRightButtons();
                OnPropertyChanged();
            }
        }

        void RightButtonItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            FillRightButtons();
        }

        void FillRightButtons()
        {
            // Every change, whatever its kind, rebuilds the row from scratch; e.g. inserting X at
            // index 0 of [A, B] clears both and adds X, A, B.
            rightButtonLayout.Children.Clear();
            // A null collection just leaves the row empty.
            if (rightButtonItems == null)
            {
                return;
            }
            foreach (var view in rightButtonItems)
            {
                rightButtonLayout.Children.Add(view);
            }
        }

        void UpdateLeft()
        {
            // Example: HasBackButton true with no LeftButtonItem shows the arrow; setting a
            // LeftButtonItem, or HasBackButton to false, hides it.
            backButton.IsVisible = HasBackButton && leftButtonItem == null;
        }
    }
}
