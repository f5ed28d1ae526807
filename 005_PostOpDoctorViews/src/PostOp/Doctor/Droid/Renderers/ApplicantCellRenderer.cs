/*
 * Renders applicant list rows on Android and wires three doctor-facing Xamarin.Forms pages to
 * their view models. For each ApplicantCell the renderer inflates a native layout and registers a
 * named action per child view that copies fields from the cell's TeamPatient binding context into
 * that view. Taps on the status text and on the whole row are forwarded to commands on the
 * ApplicantListViewModel held as the cell's parent binding context. GroupManagerPage routes list
 * callbacks to group commands and toggles an edit mode that saves the order when finished.
 * PatientSelectPage swaps between two layouts by segment, and PersonalStatisticPage loads a chart
 * page and passes it chart data once loading finishes.
 */
using Android.App;
using Android.Content;
using Color = Xamarin.Forms.Color;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using PostOp.Core.Controls;
using PostOp.Core.Converters;
using PostOp.Doctor.Droid.Renderers;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Droid.Renderers;
using MonoDroidToolkit.ImageLoader;
using System.Collections.Generic;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ApplicantCell), typeof(PostOp.Doctor.Droid.Renderers.ApplicantCellRenderer))]
namespace PostOp.Doctor.Droid.Renderers
{
    /// <summary>
    /// Builds the native row view; every field update goes through the actions registered in
    /// CreateView, and every click ends in ActionClick or CellClick.
    /// </summary>
    public class ApplicantCellRenderer : LayoutCellRenderer<ApplicantCell>
    {
        
        /// <summary>
        /// Static, so every cell this renderer creates shares one loader for remote avatars; it is
        /// built on the application context rather than on any activity.
        /// </summary>
        private static ImageLoader imageLoader =
           new ImageLoader(Android.App.Application.Context, 64, 40);

        protected override LayoutCellView<ApplicantCell> CreateView(Context context, ApplicantCell cell)
        {
            // One converter per created view, captured by the photo action and reused each time
            // that action runs.
            var avatarSourceConverter = new AvatarSourceConverter();
            var view = new ApplicantCellViewView(context, Resource.Layout.ApplicantCellView, cell);

            // Each Add pairs a child view id with a named action that takes the child view and the
            // cell; the name lists the model properties the action reads.
            view.Add<Android.Widget.ImageView>(Resource.Id.UserPhoto,
            new KeyValuePair<string, Action<Android.Views.View, ApplicantCell>>("UserPhoto", (v, c) =>
            {
                var wv = (v as Android.Widget.ImageView);
                var path = avatarSourceConverter.Convert(c.BindingContext, null,
                    PhotoSizeType.Small, null);

                // When the converter returns null nothing is set, and the image view keeps
                // whatever it already shows.
                if (path != null)
                {
                    var url = path.ToString();
                    // Two bundled file names map to local drawables; any other string is treated
                    // as a URL and handed to the shared loader.
                    if (url == "ic_archives.png")
                    {
                        wv.SetImageResource(Resource.Drawable.ic_menu_archives);
                    }
                    else if (url == "ic_default.png")
                    {
                        wv.SetImageResource(Resource.Drawable.ic_menu_default);
                    }
                    else
                    {
                        imageLoader.DisplayImage(url, wv);
                    }
                }

            }));

            view.Add<Android.Widget.TextView>(Resource.Id.Name,
            new KeyValuePair<string, Action<Android.Views.View, ApplicantCell>>("Name", (v, c) =>
            {
                var wv = (v as Android.Widget.TextView);
                // The cast assumes the cell is bound to a TeamPatient; the other field actions
                // make the same assumption.
                var model = c.BindingContext as PostOp.Shared.Models.TeamPatient;
                wv.Text = model.UserName;
            }));

            view.Add<Android.Widget.TextView>(Resource.Id.SexAge,
            new KeyValuePair<string, Action<Android.Views.View, ApplicantCell>>("Age,Sex", (v, c) =>
            {
                var wv = (v as Android.Widget.TextView);
                var model = c.BindingContext as PostOp.Shared.Models.TeamPatient;
                // Starts from the unknown label and the default colour, then sex picks the label
                // and colour and any age is appended. Example: female aged 30 gives "女 30岁";
                // unknown sex with age 30 gives "未知 30岁"; unknown sex with no age stays "未知".
                var age = "未知";
                var color = Color.FromHex("52C2C1");
                if (model.Sex == Shared.Models.SexType.Female)
                {
                    age = "女";
                    color = Color.FromHex("EF72D9");
                }
                else if (model.Sex == Shared.Models.SexType.Male)
                {
                    age = "男";
                    color = Color.FromHex("4297DF");
                }
                if (model.Age.HasValue)
                {
                    age = age + " " + model.Age.Value + "岁";
                }

                wv.Text = age;
                // The sex colour goes on the background, not the text, and needs converting from a
                // Forms colour to an Android colour first.
                wv.SetBackgroundColor(color.ToAndroid());
            }));

            view.Add<Android.Widget.TextView>(Resource.Id.StatusTimeText,
            new KeyValuePair<string, Action<Android.Views.View, ApplicantCell>>("StatusDisplay,StatusTime", (v, c) =>
            {
                var wv = (v as Android.Widget.TextView);
                var model = c.BindingContext as PostOp.Shared.Models.TeamPatient;
                // Only month and day are shown, so the year and the time of day of StatusTime are
                // dropped before the status text.
                wv.Text = string.Format("{0:MM-dd} {1}", model.StatusTime, model.StatusDisplay);
            }));

            view.Add<Android.Widget.TextView>(Resource.Id.StatusText,
            new KeyValuePair<string, Action<Android.Views.View, ApplicantCell>>("ActionDisplay,StatusColor", (v, c) =>
            {
                var wv = (v as Android.Widget.TextView);
                var model = c.BindingContext as PostOp.Shared.Models.TeamPatient;
                wv.Text = model.ActionDisplay;
                // StatusColor is parsed as a hex string on every update of this view.
                var color = Color.FromHex(model.StatusColor);
                wv.SetTextColor(color.ToAndroid());
                // The cell is wrapped and stored on the tag so ActionClickListener can tell which
                // cell was tapped; the tag and a new listener are set again on each update.
                wv.Tag = new WrapJavaObject(c);
                wv.SetOnClickListener(new ActionClickListener(this));
            }));

            // The listener goes on the row view itself because CellClickListener casts the clicked
            // view back to ApplicantCellViewView to reach its cell.
            view.SetOnClickListener(new CellClickListener(this));

            return view;
        }

        /// <summary>
        /// Reads the cell from the clicked view's tag, which only the StatusText action sets, so it
        /// works only on views that went through that action.
        /// </summary>
        class ActionClickListener : Java.Lang.Object, Android.Views.View.IOnClickListener
        {
            private ApplicantCellRenderer renderer;
            public ActionClickListener(ApplicantCellRenderer renderer)
            {
                this.renderer = renderer;
            }
            public void OnClick(View v)
            {
                var hold = v.Tag as WrapJavaObject;
                renderer.ActionClick(hold.Object as ApplicantCell);
            }
        }


        /// <summary>
        /// Relies on the clicked view being the row view built in CreateView, whose Cell property
        /// supplies the cell.
        /// </summary>
        class CellClickListener : Java.Lang.Object, Android.Views.View.IOnClickListener
        {
            private ApplicantCellRenderer renderer;
            public CellClickListener(ApplicantCellRenderer renderer)
            {
                this.renderer = renderer;
            }
            public void OnClick(View v)
            {
                var hold = v as ApplicantCellViewView;
                renderer.CellClick(hold.Cell);
            }
        }


        /// <summary>
        /// Sends the row's TeamPatient, not the cell, to the list view model's ButtonCommand.
        /// </summary>
        private void ActionClick(ApplicantCell cell)
        {
            var vm = cell.ParentBindingContenxt as ApplicantListViewModel;
            vm.ButtonCommand.Execute(cell.BindingContext);
        }

        /// <summary>
        /// Same route as ActionClick, but for CellCommand when the whole row is tapped.
        /// </summary>
        private void CellClick(ApplicantCell cell)
        {
            var vm = cell.ParentBindingContenxt as ApplicantListViewModel;
            vm.CellCommand.Execute(cell.BindingContext);
        }
    }

    /// <summary>
    /// Gives the row a concrete type that CellClickListener can cast to; it adds no behaviour.
    /// </summary>
    public class ApplicantCellViewView : LayoutCellView<ApplicantCell>
    {
        public ApplicantCellViewView(Context context, int id, ApplicantCell cell) : base(context, id, cell) { }
    }

}

namespace PostOp.Doctor.Views
{

    public partial class GroupManagerPage : Mirolor.XForms.Views.BaseView
    {
        /// <summary>
        /// Each callback reads BindingContext when it runs, not at construction, so it always sees
        /// the current view model.
        /// </summary>
        public GroupManagerPage()
        {
            InitializeComponent();
            managegroup.Clicked += managegroup_Clicked;
            BindingContextChanged += GroupManagerPage_BindingContextChanged;
            listView.OnClicked = new Action(() =>
            {
                var viewmodel = BindingContext as GroupManagerViewModel;
                viewmodel.CreateGroupCommand.Execute(null);
            });
            listView.OnEdit = new Action<int>(t =>
            {
                // OnEdit supplies a row index into listView.Data; the item at that index, not the
                // index itself, goes to EditGroupCommand.
                var index = Convert.ToInt32(t);
                var viewmodel = BindingContext as GroupManagerViewModel;
                viewmodel.EditGroupCommand.Execute(listView.Data[index]);
            });
            listView.OnTappedCell = new Action<Object>(obj =>
            {
                var viewmodel = BindingContext as GroupManagerViewModel; ;
                viewmodel.OnTappedCellCommand.Execute(obj);
            });
        }

        /// <summary>
        /// On each binding context change, a callback is installed on the new view model that
        /// appends its ViewModelList to listView.Data; items are only added, never cleared, and
        /// nothing is added while Data is null.
        /// </summary>
        private void GroupManagerPage_BindingContextChanged(object sender, EventArgs e)
        {
            var viewModel = BindingContext as GroupManagerViewModel;
            viewModel.CallBack = new Action(() =>
            {
                if (viewModel != null)
                {
                    foreach (var item in viewModel.ViewModelList)
                    {
                        if (listView.Data != null)
                        {
                            listView.Data.Add(item);
                        }
                    }
                }
            });
        }




        private void b_Clicked(object sender, EventArgs e)
        {
            var viewmodel = BindingContext as GroupManagerViewModel;
            if (viewmodel != null)
            {
                viewmodel.CreateGroupCommand.Execute(this);
            }
        }

        /// <summary>
        /// Toggles edit mode, with the button label naming what the next tap does ("完成" while
        /// editing, "管理" otherwise); leaving edit mode sends Data, in its edited order, to
        /// SaveOrder.
        /// </summary>
        private void managegroup_Clicked(object sender, EventArgs e)
        {
            if (!listView.IsEditing)
            {
                listView.IsEditing = true;
                managegroup.Text = "完成";
            }
            else
            {
                listView.IsEditing = false;
                managegroup.Text = "管理";
                var viewmodel = BindingContext as GroupManagerViewModel;
                if (viewmodel != null)
                {
                    viewmodel.SaveOrder.Execute(listView.Data);
                }
            }
        }
    }
}

namespace PostOp.Doctor.Views
{
    public partial class PatientSelectPage : Mirolor.XForms.Views.BaseView
    {
        public PatientSelectPage()
        {
            InitializeComponent();

            // Segment 0 is unsent and segment 1 is sent; these indexes match layout1, layout2 and
            // the toolbar logic below.
            segment.AddSegment("未发送");
            segment.AddSegment("已发送");
            segment.SelectedSegmentChanged += segment_SelectedSegmentChanged;


            // Re-applies the current segment when a view model arrives, because the toolbar
            // command is taken from the view model.
            BindingContextChanged += (sender, e) => {
                this.segment_SelectedSegmentChanged(null, segment.SelectedSegment);
            };

            // Sets the segment button font size per platform only when the content is a
            // StackLayout; OnPlatform takes the iOS, Android and Windows Phone values in that
            // order.
            var stacks = segment.Content as Xamarin.Forms.StackLayout;
            if (stacks != null)
            {
                foreach (var btn in stacks.Children)
                {
                    var bbtn = btn as Xamarin.Forms.Button;
                    bbtn.FontSize = Xamarin.Forms.Device.OnPlatform(16, 12, 0);
                }

            }

        }

        /// <summary>
        /// Reads segment.SelectedSegment instead of the event argument, so it also works when the
        /// binding-context handler calls it with a null sender.
        /// </summary>
        private void segment_SelectedSegmentChanged(object sender, int e)
        {
            var index = segment.SelectedSegment;
            layout1.IsVisible = index == 0;
            layout2.IsVisible = index == 1;
            var viewModel = BindingContext as PatientSelectViewModel;
            // Only the first toolbar item changes: in the unsent segment it becomes "发送" bound to
            // SendCommand, and in the sent segment its text and command are cleared.
            if (ToolbarItems != null && ToolbarItems.Count > 0)
            {
                if (index == 0)
                {
                    ToolbarItems[0].Text = "发送";
                    ToolbarItems[0].Command = viewModel.SendCommand;
                }
                else
                {
                    ToolbarItems[0].Text = string.Empty;
                    ToolbarItems[0].Command = null;
                }
            }

        }
    }
}

namespace PostOp.Doctor.Views
{
    using Android.Webkit;
    using PostOp.Shared.ViewModels;
    using System.Collections.Generic;
    using XLabs;
    using XLabs.Forms.Controls;

    public partial class PersonalStatisticPage : Mirolor.XForms.Views.BaseView
    {
        public PersonalStatisticPage()
        {
            InitializeComponent();
            BindingContextChanged += PersonalStatisticPage_BindingContextChanged;
            // When the HTML page finishes loading, it calls the page's onLoadFinished function
            // with the web view's width and height and an object carrying bar data as v1 and pie
            // data as v2.
            hybridWebView.LoadFinished += (s, e) =>
            {
                var viewModel = BindingContext as PostOp.Shared.ViewModels.Doctors.PersonalStatisticViewModel;

                var args = new {
                   v1 =  viewModel.BarChartDataList,
                   v2 =  viewModel.PieChartDataList
                };
                hybridWebView.CallJsFunction("onLoadFinished", hybridWebView.Width, hybridWebView.Height, args);
            };
        }

        private void PersonalStatisticPage_BindingContextChanged(object sender, EventArgs e)
        {
            // Other binding context types are ignored and get no callback.
            if (this.BindingContext != null && this.BindingContext is PostOp.Shared.ViewModels.Doctors.PersonalStatisticViewModel)
            {
                var viewModel = (PostOp.Shared.ViewModels.Doctors.PersonalStatisticViewModel)this.BindingContext;
                // The chart HTML is requested only when the view model signals LoadComplete, so
                // LoadFinished runs after the view model reports its load is complete.
                viewModel.LoadComplete = new Action(() =>
                        {
                            hybridWebView.LoadFromContent("Html/PersonalChartPage.html");
                        });
            }
        }
    }
}
