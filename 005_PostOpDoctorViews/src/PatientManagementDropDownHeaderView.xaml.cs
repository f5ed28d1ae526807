/*
 * Builds a header bar of four tappable sections (disease, operation, period, tag), each paired
 * with a drop-down list that the resolved mask service shows as an overlay. Each pairing is an
 * ExtTuple holding the drop-down view, a shown flag and the index of its header layout, stored in
 * popAry in the same order as layoutAry. Tapping a header closes any open drop-down, then opens
 * the tapped one at a computed vertical offset if it was closed. Picking an item forwards it to
 * the matching PatientManagementViewModel command and toggles that popup closed. ShowPopup is
 * where the shown flag flips, the mask toggles, an enclosing PullToRefreshListView stops scrolling
 * while a popup is open, and the header's two indicator children swap visibility.
 */
using System;
using System.Threading.Tasks;
using PostOp.Doctor.Views;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels;
using Mirolor.XCore;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using Xamarin.Forms.Xaml;


namespace PostOp.Doctor.Views
{
    public partial class PatientManagementDropDownHeaderView : StackLayout
    {
        private readonly IMaskService maskService;
        /// <summary>
        /// The order must match the Item3 indices in popAry, because ShowPopup looks up layoutAry
        /// by Item3 and the tap loop uses one index for both arrays.
        /// </summary>
        private readonly StackLayout[] layoutAry;
        /// <summary>
        /// Item1 is the drop-down view, Item2 is true while its popup is shown, and Item3 indexes
        /// layoutAry.
        /// </summary>
        private readonly ExtTuple<PatientManagementDropDownView, bool, int>[] popAry;

        public PatientManagementDropDownHeaderView()
        {
            InitializeComponent();

            maskService = ObjectContainer.Resolve<IMaskService>();

            layoutAry = new[] { layout_disease, layout_operation, layout_period, layout_tag };

            // These are declared before assignment so each selection lambda can capture its own
            // variable and pass the finished tuple to ShowPopup; the lambdas run only later, after
            // assignment.
            ExtTuple<PatientManagementDropDownView, bool, int> dropDownView1 =  null;
            ExtTuple<PatientManagementDropDownView, bool, int> dropDownView2 =  null;
            ExtTuple<PatientManagementDropDownView, bool, int> dropDownView3 =  null;
            ExtTuple<PatientManagementDropDownView, bool, int> dropDownView4 =  null;

            // On selection the item goes to the view model command, then ShowPopup toggles this
            // popup, which closes it because it was open.
            dropDownView1 = new ExtTuple<PatientManagementDropDownView, bool, int>(new PatientManagementDropDownView((item) =>
            {
                var pVM = BindingContext as PatientManagementViewModel;
                if (pVM != null) pVM.DiseaseChangedCommand.Execute(item);

                ShowPopup(dropDownView1);
            }, "DiseaseList"), false, 0);

            dropDownView2 = new ExtTuple<PatientManagementDropDownView, bool, int>(new PatientManagementDropDownView((item) =>
            {
                var pVM = BindingContext as PatientManagementViewModel;
                if (pVM != null) pVM.OperationChangedCommand.Execute(item);

                ShowPopup(dropDownView2);
            }, "OperationList"), false, 1);

            dropDownView3 = new ExtTuple<PatientManagementDropDownView, bool, int>(new PatientManagementDropDownView((item) =>
            {
                var pVM = BindingContext as PatientManagementViewModel;
                if (pVM != null) pVM.PeriodChangedCommand.Execute(item);

                ShowPopup(dropDownView3);
            }, "PeriodList"), false, 2);

            dropDownView4 = new ExtTuple<PatientManagementDropDownView, bool, int>(new PatientManagementDropDownView((item) =>
            {
                var pVM = BindingContext as PatientManagementViewModel;
                if (pVM != null) pVM.TagChangedCommand.Execute(item);

                ShowPopup(dropDownView4);
            }, "TagList"), false, 3);

            popAry = new[] { dropDownView1, dropDownView2, dropDownView3, dropDownView4 };

            foreach (var item in popAry)
            {
                // Tapping the drop-down view itself also toggles its own popup.
                item.Item1.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => ShowPopup(item)) });
            }

            for (int i = 0; i < layoutAry.Length; i++)
            {
                // This copy gives each closure its own index; the loop variable is shared, so
                // without it every tap would see the final value.
                var idx = i;

                var l = layoutAry[i];
                var tapG = new TapGestureRecognizer();
                // The command reports it cannot execute until the async body finishes, so repeated
                // taps during the expand animation are ignored.
                tapG.Command = new SingleCommand(new Func<Task>(async () =>
                {
                    var homeVM = BindingContext as PatientManagementViewModel;
                    if (homeVM == null) return;

                    // This is read before the loop below because closing open popups flips Item2;
                    // a tapped header that was already open is only closed and not reopened.
                    var showFlag = popAry[idx].Item2;
                    var index = 0;

                    foreach (var tuple in popAry)
                    {
                        // Each open drop-down has its indicators reset, is collapsed, and is then
                        // toggled closed through ShowPopup.
                        if (tuple.Item2)
                        {
                            ((layoutAry[index].Children[0] as StackLayout).Children[1] as AbsoluteLayout).Children[0].IsVisible = true;
                            ((layoutAry[index].Children[0] as StackLayout).Children[1] as AbsoluteLayout).Children[1].IsVisible = false;

                            await tuple.Item1.Expand(false);
                            ShowPopup(tuple);
                        }
                        index++;
                    }

                    if (!showFlag)
                    {
                        // When hosted in a StackLayout, the start position comes from an enclosing
                        // PullToRefreshListView; if none is found, nothing opens.
                        if (ParentView is StackLayout)
                        {
                            VisualElement par = this;
                            // This walks ParentView upward until it reaches a list view or runs
                            // out of parents.
                            while (!((par = par.ParentView) is PullToRefreshListView))
                            {
                                if (par == null)
                                    break;
                            }

                            var pltv = par as PullToRefreshListView;

                            if (pltv != null)
                            {
                                var headerHeight = (pltv.Header as PatientManagementHeaderView).ViewHeight;
                                var scrollY = pltv.GetContentScrollY(80, headerHeight);
                                // For example, a header height of 200 and scrollY of 50 give
                                // startY 150, before ShowPopup adds its platform offset.
                                var startY = headerHeight - scrollY;

                                ShowPopup(popAry[idx],startY);
                                await popAry[idx].Item1.Expand();
                            }
                        }
                        else
                        {
                            // Otherwise the popup starts just below this bar, at its fixed height.
                            int y = ViewHeight;
                            ShowPopup(popAry[idx],y);
                            await popAry[idx].Item1.Expand();
                        }
                    }
                }));
                l.GestureRecognizers.Add(tapG);
            }
        }

        /// <summary>
        /// This fixed bar height is used as the popup offset when the bar is not inside a list.
        /// </summary>
        public static int ViewHeight => 47;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            
            // The drop-down views are not added as children here, so they get the binding context
            // explicitly and bind to the same view model.
            foreach (var item in popAry)
            {
                item.Item1.BindingContext = BindingContext;
            }
        }

        /// <summary>
        /// Each call toggles the given tuple; y defaults to 0 when only closing.
        /// </summary>
        void ShowPopup(ExtTuple<PatientManagementDropDownView, bool, int> tuple,double y = default(double))
        {
            VisualElement parent = this;
            // If no BaseView ancestor exists, only the indicators are updated and the shown flag
            // stays unchanged.
            while (!((parent = parent.ParentView) is BaseView))
            {
                if (parent == null)
                    break;
            }

            // For example, y of 47 becomes 91 on Android and 111 on other platforms.
            if (Device.OS == TargetPlatform.Android)
                y += 44;
            else
                y += 64;

            if (parent != null)
            {
                // A hidden mask shows this drop-down over the current page at y; a visible mask is
                // hidden no matter which drop-down it holds.
                if (maskService.IsShow == false)
                {
                    if ((Application.Current.MainPage as ExtNavigationPage)?.CurrentPage != null)
                    {
                        maskService.Show(tuple.Item1, ((Application.Current.MainPage as NavigationPage).CurrentPage as VisualElement), (float)y);
                    }
                    else
                    {
                        maskService.Show(tuple.Item1, Application.Current.MainPage as ExtNavigationPage, (float)y);
                    }
                }
                else
                {
                    maskService.Hide();
                }

                tuple.Item2 = !tuple.Item2;

                VisualElement par = this;
                while (!((par = par.ParentView) is PullToRefreshListView))
                {
                    if (par == null)
                        break;
                }

                // Scrolling is disabled while the popup is shown and restored when it closes.
                if (par != null)
                {
                    (par as PullToRefreshListView).SetCanScroll(!tuple.Item2);
                }
            }

            ((layoutAry[tuple.Item3].Children[0] as StackLayout).Children[1] as AbsoluteLayout).Children[0].IsVisible = !tuple.Item2;
            ((layoutAry[tuple.Item3].Children[0] as StackLayout).Children[1] as AbsoluteLayout).Children[1].IsVisible = tuple.Item2;
        }

        /// <summary>
        /// CanExecute mirrors the wrapper's flag, and the wrapper's change callback raises
        /// ChangeCanExecute so the gesture re-queries it.
        /// </summary>
        private class SingleCommand : Command
        {
            /// <summary>
            /// A Func&lt;Task&gt; lambda reaches this constructor through the implicit conversion
            /// below.
            /// </summary>
            public SingleCommand(MethodWarpper warpper) : base(() =>
            {
                warpper.Execute();
            },()=>{
                return warpper.CanMethodExecute;
            })
            {
                warpper.OnChangeCanExecute = ChangeCanExecute;
            }
        }
        //封装回调方法
        private class MethodWarpper
        {
            private Func<Task> callback;
            
            /// <summary>
            /// This is true while idle and false while the callback is running.
            /// </summary>
            private bool canMethodExecute = true;

            private MethodWarpper() { }
          
            public bool CanMethodExecute
            {
                get
                {
                    return canMethodExecute;
                }
                set
                {
                    canMethodExecute = value;
                    if (OnChangeCanExecute != null)
                    {
                        OnChangeCanExecute();
                    }
                }
            }
            public Action OnChangeCanExecute { get; set; }

            /// <summary>
            /// This conversion lets a lambda be passed straight to SingleCommand.
            /// </summary>
            public static implicit operator MethodWarpper(Func<Task> callback)
            {
                return new MethodWarpper { callback = callback };
            }
            public async Task Execute()
            {
                  // The flag is cleared before the awaited callback and set again after it
                  // completes; each change notifies the command.
                  CanMethodExecute = false ;
               await callback();
               CanMethodExecute = true ;
            }
        }
    }
}
