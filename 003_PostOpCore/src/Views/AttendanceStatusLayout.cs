/*
 * Builds a dimmed overlay whose sliding panel lets the user pick one of three attendance statuses
 * and confirm it. Each round button carries its AttendanceStatus in BindingContext. Clicking one
 * sets Status, whose setter highlights the matching button and enables confirm only when the
 * choice differs from the baseline given to SetStatus. Confirm passes the current Status to the
 * bound SaveCommand. Expand slides the panel in from the left or out to the right, and the Status
 * setter finds the panel's parts by fixed child indexes.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PostOp.Shared.Models;
using System.Windows.Input;
using Device = Xamarin.Forms.Device;

namespace PostOp.Core.Views
{
    public class AttendanceStatusLayout : StackLayout
    {
        /// <summary>
        /// The sliding panel holds the header strip at index 0 and the button row at index 1;
        /// Expand animates it and the Status setter walks it by index.
        /// </summary>
        StackLayout innerLayout;

        /// <summary>
        /// One-way bindable property with a null default; the confirm button does nothing while it
        /// stays null.
        /// </summary>
        public static readonly BindableProperty SaveCommandProperty =
            BindableProperty.Create<AttendanceStatusLayout, ICommand>(p => p.SaveCommand, null, BindingMode.OneWay);

        /// <summary>
        /// Baseline set only by SetStatus; the confirm button is enabled only while Status differs
        /// from it.
        /// </summary>
        private AttendanceStatus originStatus;

        private AttendanceStatus status;

        public AttendanceStatusLayout()
        {
            Spacing = 0;
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            // ARGB hex with alpha 7F, so the half-transparent black dims what lies behind the
            // overlay.
            BackgroundColor = Color.FromHex("7F000000");
            Orientation = StackOrientation.Vertical;

            Padding = new Thickness(20, 0, 20, 0);

            // White 120-high row holding the three round buttons; its height plus the 42-high
            // header gives LayoutHeight.
            AbsoluteLayout innerAbsLayout = new AbsoluteLayout
            {
                HeightRequest = 120,
                BackgroundColor = Color.White,
                Padding = new Thickness(20, 0, 20, 0)
            };


            // Proportional bounds with AbsoluteLayoutFlags.All put this cell in the left third;
            // the button's BindingContext holds its enum value, which the click handler and the
            // Status setter read back.
            innerAbsLayout.Children.Add(new StackLayout
            {
                Padding = new Thickness(0, 25, 0, 0),
                Children = {
                    new Button{VerticalOptions=LayoutOptions.Center,
                        HorizontalOptions=LayoutOptions.Center,
                        BackgroundColor=Color.Transparent,
                        HeightRequest=70,
                        WidthRequest=70,
                        BorderRadius=35,
                        BorderWidth=1,
                        BorderColor=Color.FromHex("E2E2E2"),
                        Text = "门诊",
                        FontSize=18,
                        TextColor=Color.FromHex("999999"),
                        BindingContext=AttendanceStatus.Out
                        }
                }
            }, new Rectangle(0, 0, 0.333, 1), AbsoluteLayoutFlags.All);

            // An X of 0.5 with width 0.334 centres this cell, giving the middle third.
            innerAbsLayout.Children.Add(new StackLayout
            {
                Padding = new Thickness(0, 25, 0, 0),
                Children = {
                    new Button{VerticalOptions=LayoutOptions.Center,
                        HorizontalOptions=LayoutOptions.Center,
                        BackgroundColor=Color.Transparent,
                        HeightRequest=70,
                        WidthRequest=70,
                        BorderRadius=35,
                        BorderWidth=1,
                        BorderColor=Color.FromHex("E2E2E2"),
                        Text = "在院",
                        FontSize=18,
                        TextColor=Color.FromHex("999999"),
                        BindingContext =AttendanceStatus.In
                        }
                }
            }, new Rectangle(0.50, 0, 0.334, 1), AbsoluteLayoutFlags.All);

            // An X of 1 aligns this cell to the right edge, the last third.
            innerAbsLayout.Children.Add(new StackLayout
            {
                Padding = new Thickness(0, 25, 0, 0),
                Children = {
                    new Button{
                        VerticalOptions=LayoutOptions.Center,
                        HorizontalOptions=LayoutOptions.Center,
                        BackgroundColor=Color.Transparent,
                        HeightRequest=70,
                        WidthRequest=70,
                        BorderRadius=35,
                        BorderWidth=1,
                        BorderColor=Color.FromHex("E2E2E2"),
                        Text = "出院",
                        FontSize=18,
                        TextColor=Color.FromHex("999999"),
                        BindingContext = AttendanceStatus.Out2
                        }
                }
            }, new Rectangle(1, 0, 0.333, 1), AbsoluteLayoutFlags.All);

            // The Status setter and the constructor's lookups rely on the order of these two
            // children and of the header's label, spacer and button, with confirm at index 2.
            innerLayout = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = 
                {
                    new StackLayout
                    {
                        HorizontalOptions=LayoutOptions.FillAndExpand,
                        Orientation = StackOrientation.Horizontal,
                        BackgroundColor=Color.FromHex("f1b847"),
                        HeightRequest=42,
                        Padding= new Thickness(20,0,20,0),
                        Children = 
                        {
                            new Label
                            {
                                WidthRequest=100,
                                HeightRequest=31,
                                Text = "切换状态",
                                TextColor = Color.White,
                                 FontSize=18,
                                VerticalOptions=LayoutOptions.Center,
                                YAlign=TextAlignment.Center,
                                HorizontalOptions = LayoutOptions.Start
                            },
                            new BoxView{
                                BackgroundColor=Color.Transparent,
                                HorizontalOptions=LayoutOptions.FillAndExpand
                            
                            },

                            new Button {
                                WidthRequest=60,
                                HeightRequest=32,
                                     BorderWidth=1,
                            BorderColor=Color.White,
                                Text = "确定",
                                TextColor=Color.White,
                                BackgroundColor=Color.Transparent,  
                                FontSize = Device.OS==TargetPlatform.iOS? 18:14,
                                VerticalOptions=LayoutOptions.Center,
                                HorizontalOptions = LayoutOptions.End,
                                Command=new Command(()=>{

                                        // Executes with the current Status as parameter; with no
                                        // SaveCommand bound, the tap does nothing.
                                        if(SaveCommand != null)
                                        {
                                            SaveCommand.Execute(Status);
                                        }
                                }),
                            }
                        }
                },
                    innerAbsLayout
                }
            };


            // Assumes every child of innerAbsLayout is a StackLayout whose first child is a
            // Button; a click copies that button's enum into Status.
            foreach (var child in innerAbsLayout.Children)
            {
                ((child as StackLayout).Children[0] as Button).Clicked += (sender, e) =>
                    {

                        var btn = sender as Button;
                        // Unboxing cast: a BindingContext that is not an AttendanceStatus throws
                        // InvalidCastException.
                        Status = (AttendanceStatus)btn.BindingContext;
                    };
            }

            Children.Add(innerLayout);
            BindingContext = this;
            // Hidden until Expand(true) places it and sets opacity to 1.
            innerLayout.Opacity = 0;

            (innerLayout.Children[0] as StackLayout).Children[2].GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((obj) =>
                {

                })
            });
        }

        /// <summary>
        /// The fixed 162 equals the 42-high header plus the 120-high button row.
        /// </summary>
        public static int LayoutHeight
        {
            get { return 162; }
        }

        /// <summary>
        /// true slides the panel in and returns the result of the final LayoutTo; false slides it
        /// out, hides it and returns true.
        /// </summary>
        public async Task<bool> Expand(bool isExpand)
        {
            if (isExpand)
            {
                //延迟是为了等AbsLayout布局好高度再展示
                if (Device.OS == TargetPlatform.Android)
                {
                    await Task.Delay(100); 
                }
                // Target X centres the panel: for Width 400 and panel width 360, X = 200 - 180 =
                // 20.
                Rectangle rect = new Rectangle(Width / 2 - innerLayout.Width / 2, innerLayout.Y, innerLayout.Width, innerLayout.Height);
                // A zero-duration move parks the panel just off the left edge, so the visible
                // slide starts from outside the view.
                await innerLayout.LayoutTo(new Rectangle(-innerLayout.Width, innerLayout.Y, innerLayout.Width, innerLayout.Height), 0);
                innerLayout.Opacity = 1;
                // A 200 ms BounceIn slide from the left edge to the centred rectangle.
                return await innerLayout.LayoutTo(rect, 200, Easing.BounceIn);
            }
            else
            {
                // Slides the panel to X = Width, just past the right edge, before hiding it.
                await innerLayout.LayoutTo(new Rectangle(Width, innerLayout.Y, innerLayout.Width, innerLayout.Height), 200, Easing.BounceOut);
                innerLayout.Opacity = 0;
                return true;
            }
        }

        public ICommand SaveCommand
        {
            get { return (ICommand)GetValue(SaveCommandProperty); }
            set
            {
                // The same reference returns early, so neither SetValue nor the change
                // notification runs.
                if (SaveCommand == value)
                    return;
                SetValue(SaveCommandProperty, value);
                OnPropertyChanged("SaveCommand");
            }
        }

        /// <summary>
        /// Only this class and subclasses can set it; outside code goes through SetStatus.
        /// </summary>
        protected AttendanceStatus Status
        {
            get { return status; }
            set
            {
                // Assigning the current value returns here, so the highlights and the confirm
                // button's enabled state are not refreshed.
                if (status == value)
                    return;

                status = value;
                OnPropertyChanged("Status");

                // Children[0] is innerLayout and its Children[1] is the button row; a different
                // layout order would make these "as" casts yield null.
                var container = (Children[0] as StackLayout).Children[1] as AbsoluteLayout;
                foreach (var child in container.Children)
                {
                    // The button whose enum equals status gets the highlight colour and the others
                    // turn white; after the loop, confirm is enabled only if status differs from
                    // originStatus, e.g. baseline In with Out2 chosen enables it.
                    if ((AttendanceStatus)(((child as StackLayout).Children[0] as Button).BindingContext) == status)
                    {
                        ((child as StackLayout).Children[0] as Button).BackgroundColor = Color.FromHex("eaae37");
                    }
                    else
                    {
                        ((child as StackLayout).Children[0] as Button).BackgroundColor = Color.White;
                    }

                }

                ((((innerLayout.Children[0] as StackLayout).Children[2]) as Button)).IsEnabled = (status != originStatus);
            }
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        public void SetStatus(AttendanceStatus s)
        {
            // originStatus is assigned first, then Status; if s already equals the current status,
            // the setter's early return leaves the button colours and confirm state untouched.
            this.Status = this.originStatus = s;
        }
    }
}
