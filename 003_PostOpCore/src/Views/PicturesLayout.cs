/*
 * Shows up to three photos as circular thumbnails, arranged by how many paths the bindable
 * PhotoList holds. When a PhotoList change reaches OnPropertyChanged, OnLayoutViews discards the
 * previous children, creates a fresh RelativeLayout and places the thumbnails with constraints
 * measured against that layout's size. Each path is turned into a thumbnail source by
 * PhotoSourceConverter with PhotoSizeType.Thumb, and the string form of the result becomes the
 * image source.
 */
using PostOp.Core.Converters;
using Mirolor.XForms.Controls;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace PostOp.Core.Views
{
    public class PicturesLayout : StackLayout
    {
        /// <summary>
        /// Holds the thumbnails; a new instance replaces it on every rebuild.
        /// </summary>
        RelativeLayout relativeLayout;
        /// <summary>
        /// Created once in the constructor and reused for every path on every rebuild.
        /// </summary>
        PhotoSourceConverter converter;
        public PicturesLayout()
        {
            BackgroundColor = Color.White;
            Orientation = StackOrientation.Vertical;
            Padding = new Thickness(0, 0, 0, 0);
            Spacing = 0;
            converter = new PhotoSourceConverter();
        }

        /// <summary>
        /// Paths of the photos to show; order matters because only the first three are used, each
        /// in a fixed slot.
        /// </summary>
        public IList<string> PhotoList
        {
            get { return (IList<string>)GetValue(PhotoListProperty); }
            set
            {
                // Assigning the same list instance again causes no rebuild. Adding or removing
                // items in that same list also raises nothing here, so the view only changes when
                // a different list is assigned.
                if (PhotoList != value)
                {
                    SetValue(PhotoListProperty, value);
                    OnPropertyChanged(propertyName: "PhotoList");
                }
            }
        }
        /// <summary>
        /// The default value is null, which leaves the stack with no children.
        /// </summary>
        public static readonly BindableProperty PhotoListProperty = BindableProperty
            .Create<PicturesLayout, IList<string>>(p => p.PhotoList, null, BindingMode.TwoWay);

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only PhotoList changes cause a rebuild; other property changes go only to the base
            // class.
            if (propertyName == PhotoListProperty.PropertyName)
            {
                OnLayoutViews();
            }
        }
        private void OnLayoutViews()
        {
            // Clearing happens before the null check, so setting a null list also removes the
            // previous thumbnails.
            Children.Clear();
            relativeLayout = new RelativeLayout();
            relativeLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            relativeLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            // An empty list passes this check and still gets the empty RelativeLayout added at the
            // end.
            if (PhotoList == null)
            {
                return;
            }
            // Each thumbnail slot is filled in its own block keyed on the count. A list with more
            // than three items shows only the first three. For three or more, each block draws its
            // photo in the three-photo arrangement.
            if (PhotoList.Count >= 1)
            {
                // One photo: a single 50x50 thumbnail in the top-left corner, with no border.
                if (PhotoList.Count == 1)
                {
                    var heaPhoto1 = new CircleImage
                    {
                        Source = converter.Convert(PhotoList[0],null,PhotoSizeType.Thumb,null).ToString(),

                        Aspect = Aspect.Fill,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        WidthRequest = 50,
                        HeightRequest = 50
                    };
                    relativeLayout.Children.Add(heaPhoto1, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(50), Constraint.Constant(50));
                }
                else if (PhotoList.Count >= 3)
                {
                    // First of three: 30x30, centred horizontally near the top edge; in a 60x60
                    // layout x = 60/2 - 15 = 15 and y = 3.
                    var heaPhoto1 = new CircleImage
                    {
                        Source = converter.Convert(PhotoList[0], null, PhotoSizeType.Thumb, null).ToString(),

                        Aspect = Aspect.Fill,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        WidthRequest = 40,
                        HeightRequest = 40,
                        BorderThickness = 4,
                        BorderColor = Color.White
                    };
                    relativeLayout.Children.Add(heaPhoto1, Constraint.RelativeToParent(s => s.Width / 2 - 15),Constraint.Constant(3), Constraint.Constant(30), Constraint.Constant(30));
                }
                else if (PhotoList.Count == 2)
                {

                    // First of two: 40x40 at the left edge, centred vertically; in a 60-high
                    // layout y = 60/2 - 20 = 10.
                    var heaPhoto1 = new CircleImage
                    {
                        Source = converter.Convert(PhotoList[0], null, PhotoSizeType.Thumb, null).ToString(),

                        Aspect = Aspect.Fill,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        WidthRequest = 40,
                        HeightRequest = 40,
                        BorderThickness = 4,
                        BorderColor = Color.White
                    };
                    relativeLayout.Children.Add(heaPhoto1, Constraint.Constant(0), Constraint.RelativeToParent(s => s.Height / 2-20), Constraint.Constant(40), Constraint.Constant(40));
                }
             
            }
            if (PhotoList.Count >= 2)
            {
                if (PhotoList.Count >= 3)
                {
                    // Second of three: 30x30 at the left edge with its top at half the height,
                    // below the first photo; in a 60x60 layout it sits at (0, 30).
                    var heaPhoto2 = new CircleImage
                    {
                        Source = converter.Convert(PhotoList[1], null, PhotoSizeType.Thumb, null).ToString(),

                        Aspect = Aspect.Fill,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        WidthRequest = 30,
                        HeightRequest = 30,
                        BorderThickness = 4,
                        BorderColor = Color.White
                    };
                    relativeLayout.Children.Add(heaPhoto2, Constraint.Constant(0), Constraint.RelativeToParent(s => s.Height/2), Constraint.Constant(30), Constraint.Constant(30));

                } else if(PhotoList.Count == 2)
                {
                    // Second of two: the same 40x40 size and vertical centring as the first, with
                    // x at the layout width minus 30.
                    var heaPhoto2 = new CircleImage
                    {
                        Source = converter.Convert(PhotoList[1], null, PhotoSizeType.Thumb, null).ToString(),

                        Aspect = Aspect.Fill,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        WidthRequest = 40,
                        HeightRequest = 40,
                        BorderThickness = 4,
                        BorderColor = Color.White
                    };
                    relativeLayout.Children.Add(heaPhoto2, Constraint.RelativeToParent(s => s.Width - 30), Constraint.RelativeToParent(s => s.Height / 2 - 20), Constraint.Constant(40), Constraint.Constant(40));
                }
            }
            if (PhotoList.Count >= 3)
            {
                // Third photo, used only for three or more: it mirrors the second on the right,
                // with x = width - 30 so its 30-unit width ends at the right edge; in a 60x60
                // layout it sits at (30, 30).
                var heaPhoto3 = new CircleImage
                {
                    Source = converter.Convert(PhotoList[2], null, PhotoSizeType.Thumb, null).ToString(),

                    Aspect = Aspect.Fill,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = 30,
                    HeightRequest = 30,
                    BorderThickness = 4,
                    BorderColor = Color.White
                };
                relativeLayout.Children.Add(heaPhoto3, Constraint.RelativeToParent(s => s.Width -30), Constraint.RelativeToParent(s => s.Height /2), Constraint.Constant(30), Constraint.Constant(30));
            
                
            }
            // The new layout becomes the stack's only child, since Children was cleared at the
            // start.
            Children.Add(relativeLayout);
        }
    }
}
