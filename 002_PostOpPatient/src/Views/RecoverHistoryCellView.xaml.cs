/*
 * Cell views for a recovery history list. RecoverHistoryCellView takes its body through a
 * write-only View property, and tapping its more button runs DeleteCommand on the
 * RecoverHistoryViewModel found two parent levels up, passing the cell's binding context. The
 * followup and create-plan cells share an empty base and, when tapped, run
 * GoToFollowItemDetailCommand on the view model of their direct parent. The followup cell also
 * reacts to binding changes by showing layouts by category, choosing a status icon and sizing its
 * total label.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mirolor.XCore;
using PostOp.Shared.ViewModels.Patients;
using PostOp.Shared.Models;
using Mirolor.XPlatforms.Devices;

namespace PostOp.Patient.Views
{
    public partial class RecoverHistoryCellView : ContentView
    {
        public RecoverHistoryCellView()
        {
            InitializeComponent();
            btn_more.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command((obj) =>
                {
                    // The cell must sit two levels under a view bound to RecoverHistoryViewModel;
                    // with any other binding the tap returns without deleting.
                    var viewModel = this.ParentView.ParentView.BindingContext as RecoverHistoryViewModel;
                    if (viewModel == null)
                    {
                        return;
                    }
                    viewModel.DeleteCommand.Execute(this.BindingContext);
                }),

            });
        }

        /// <summary>
        /// Write-only: each assignment replaces the content of layout_content, so the cell body is
        /// supplied from outside.
        /// </summary>
        public Xamarin.Forms.View View
        {
            set
            {
                this.layout_content.Content = value;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }
    }

    public partial class RecoverHistoryFollowupCellView : RecoverHistoryCellBaseView
    {
        public RecoverHistoryFollowupCellView()
        {
            InitializeComponent();

            this.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // Unlike the delete button, this looks only one parent up for the view model.
                    var viewModel = this.ParentView.BindingContext as RecoverHistoryViewModel;
                    if (viewModel == null)
                    {
                        return;
                    }
                    viewModel.GoToFollowItemDetailCommand.Execute(this.BindingContext);
                }),

            });
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var followup = this.BindingContext as FollowupTaskDetail;
            if (followup != null)
            {

                // Both checks only switch a layout on; nothing here sets layout_feedback or
                // layout_comment back to hidden when the binding context changes.
                if (followup.CategoryIndex == FollowupItemType.TreatFeedback)
                {
                    this.layout_feedback.IsVisible = true;
                }
                if (followup.CategoryIndex == FollowupItemType.ActivityComment)
                {
                    this.layout_comment.IsVisible = true;
                }

                // A null TaskStatus, or a status not listed below, leaves the current source of
                // img_feedback as it was.
                if (followup.TaskStatus != null)
                {
                    switch (followup.TaskStatus.Value)
                    {
                        case FeedbackStatus.WaitToRead:
                            img_feedback.Source = ImageSource.FromFile("daifankui_tab.png"); break;
                        case FeedbackStatus.ViewReaded: img_feedback.Source = ImageSource.FromFile("yishengyichakan_tab.png"); break;
                        case FeedbackStatus.AlreadyFeedback: img_feedback.Source = ImageSource.FromFile("yifankui_tab.png"); break;
                        default:
                            break;
                    }
                }

                var device = ObjectContainer.Resolve<IDeviceExtend>();
                // The device service measures the label's current text, with the font size passed
                // for both size arguments. This runs only when the context is a
                // FollowupTaskDetail.
                this.lbl_total.MinimumWidthRequest = device.ComputerTextWidth(this.lbl_total.Text, this.lbl_total.FontSize, this.lbl_total.FontSize);
            }
        }

    }


    /// <summary>
    /// Shared base for the two tappable history cells; it adds no members.
    /// </summary>
    public class RecoverHistoryCellBaseView : Xamarin.Forms.ContentView
    {

    }

    public partial class RecoverHistoryCreatePlanCellView : RecoverHistoryCellBaseView
    {
        public RecoverHistoryCreatePlanCellView()
        {
            InitializeComponent();

            this.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // The tap works only when the direct parent's binding context is a
                    // RecoverHistoryViewModel; the cell's own binding context is passed to the
                    // detail command.
                    var viewModel = this.ParentView.BindingContext as RecoverHistoryViewModel;
                    if (viewModel == null)
                    {
                        return;
                    }
                    viewModel.GoToFollowItemDetailCommand.Execute(this.BindingContext);
                }),

            });
        }
    }
}
