/*
 * Builds the page for one follow-up task item: a cancel label in the navigation bar runs the view
 * model's BackCommand, and the body is filled in as the bound TaskItemViewModel raises property
 * changes. A TaskItem change picks one view from the parent task's category and appends it to
 * taskItemLayout. For questionnaires, the page also installs commands that open an answer editor
 * in an overlay through the mask service. A ReminderItemViewModel change appends a ReminderView.
 * Views are only ever added, so each matching change event adds another child.
 */
using AutoMapper;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore.Mvvm;
using System;
using Xamarin.Forms;

using Mirolor.XCore;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    public partial class TaskItemPage : BaseView
    {
        /// <summary>
        /// Kept as a field because the tap recognizer can only be attached once the binding
        /// context, and so BackCommand, is known.
        /// </summary>
        StackLayout leftButton;

        public TaskItemPage()
        {
            InitializeComponent();

            this.EnableFirstLoadingAnimation = false;

            // The label's colour follows the navigation bar tint, so it matches the other bar
            // items.
            leftButton = new StackLayout()
            {
                WidthRequest = 60,
                Children =
                    {
                        new Label() { Text = "取消",VerticalOptions = LayoutOptions.CenterAndExpand,FontSize =15,HeightRequest =44,
                            HorizontalOptions = LayoutOptions.Start, YAlign = TextAlignment.Center, TextColor = this.NavigationBar.TintColor }
                    },
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(13, 0, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            this.NavigationBar.LeftButtonItem = leftButton;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var viewModel = BindingContext as TaskItemViewModel;
            // The recognizer goes on the whole 60-wide container, so taps beside the text also go
            // back. Each binding-context change adds one more recognizer.
            leftButton.GestureRecognizers.Add(new TapGestureRecognizer() { Command = viewModel.BackCommand });

            if (viewModel != null)
            {
                // This subscription is what builds the page body, since nothing is added to
                // taskItemLayout before a property change arrives.
                viewModel.PropertyChanged += viewModel_PropertyChanged;
            }
        }

        /// <summary>
        /// Shows an AnswerEditView, horizontally centred, over a black 40% opacity overlay through
        /// the shared mask service. The early return keeps a second tap from stacking another
        /// overlay while one is shown.
        /// </summary>
        async void OpenAnswerItem(object bindingObject)
        {
            var maskService = ObjectContainer.Resolve<IMaskService>();
            if (maskService.IsShow) return;

            var layout = new RelativeLayout();
            layout.BackgroundColor = Color.Black.MultiplyAlpha(0.4);
            var editView = new AnswerEditView();
            editView.BindingContext = bindingObject;

            // On Android the overlay is shown first and the editor starts just above the top edge
            // (y = -height), then slides to 120 above the vertical centre. For example, a layout
            // height of 800 and an editor height of 300 give y = (800 - 300) * 0.5 - 120 = 130.
            if (Xamarin.Forms.Device.OS == TargetPlatform.Android) // 支持直接顶住输入框。
            {
                maskService.Show(layout, null);
                layout.Children.Add(editView,
                Constraint.RelativeToParent(p => (p.Width - editView.WidthRequest) * 0.5),
                Constraint.RelativeToParent(p => -editView.HeightRequest),
                Constraint.Constant(editView.WidthRequest),
                Constraint.Constant(editView.HeightRequest));

                // The X from the current bounds is reused, so the animation only moves the editor
                // vertically.
                var bounds = editView.Bounds;
                await editView.LayoutTo(new Rectangle(bounds.X, (layout.Height - editView.HeightRequest) * 0.5 - 120, editView.WidthRequest, editView.HeightRequest));
            }
            else
            {
                // Other platforms place the editor directly at its final position before the
                // overlay is shown, with no animation.
                layout.Children.Add(editView,
                Constraint.RelativeToParent(p => (p.Width - editView.WidthRequest) * 0.5),
                    Constraint.RelativeToParent(p => (layout.Height - editView.HeightRequest) * 0.5 - 120),
                    Constraint.Constant(editView.WidthRequest),
                    Constraint.Constant(editView.HeightRequest));
                maskService.Show(layout, null);
            }
        }

        void viewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var viewModel = BindingContext as TaskItemViewModel;

            if (e.PropertyName == "ReminderItemViewModel" && viewModel.ReminderItemViewModel != null)
            {
                var v = new ReminderView
                {
                    BindingContext = viewModel.ReminderItemViewModel
                };
                this.taskItemLayout.Children.Add(v);
            }

            if (e.PropertyName == "TaskItem")
            {
                var taskItem = viewModel.TaskItem;
                if (taskItem != null)
                {
                    // A medical task without medicine does not match any later category, so it
                    // falls through to the generic TaskItemView. MedicalItemView is the only view
                    // bound to the task item rather than to the view model.
                    if (taskItem.Parent.Category == "medical" && taskItem.HasMedicine)
                    {
                        var medicalItemView = new MedicalItemView() { BindingContext = viewModel.TaskItem };
                        this.taskItemLayout.Children.Add(medicalItemView);
                    }
                    else if (taskItem.Parent.Category == "scale")
                    {
                        var view = new ScaleItemView
                        {
                            BindingContext = viewModel
                        };

                        this.taskItemLayout.Children.Add(view);
                    }
                    else if (taskItem.Parent.Category == "questionnaire")
                    {
                        var view = new AnswerItemView();

                        // The commands are set on the view model before the view is bound, so the
                        // view's bindings find them when they first read.
                        viewModel.AnswerItemCommand = new Command(t =>
                        {
                            // The tapped item is kept as the original, and the editor works on a
                            // new instance that AutoMapper fills from it, so edits go to the copy
                            // rather than the tapped item.
                            viewModel.OrgAnswerItem = t as AnswerItem;
                            viewModel.EditAnswerItem = Mapper.Map<AnswerItem>(viewModel.OrgAnswerItem);

                            OpenAnswerItem(viewModel);
                        });

                        viewModel.AddAnswerItemCommand = new Command(() =>
                        {
                            // A new item is marked IsNewItem and has no original, which tells
                            // adding apart from editing.
                            viewModel.EditAnswerItem = new AnswerItem() { IsNewItem = true };
                            viewModel.OrgAnswerItem = null;
                            OpenAnswerItem(viewModel);
                        });

                        view.BindingContext = viewModel;
                        this.taskItemLayout.Children.Add(view);
                    }
                    else if (taskItem.Parent.Category == "examination")
                    {
                        var view = new ExaminationItemView
                        {
                            BindingContext = viewModel
                        };
                        this.taskItemLayout.Children.Add(view);
                    }
                    else
                    {
                        // Any other category, including an unmatched medical task, gets the
                        // generic view.
                        var view = new TaskItemView
                        {
                            BindingContext = viewModel
                        };
                        this.taskItemLayout.Children.Add(view);
                    }
                }
            }
        }
    }
}
