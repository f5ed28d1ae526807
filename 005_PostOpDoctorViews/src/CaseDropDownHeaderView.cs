/*
 * Builds a header of four tappable sections, each of which opens its own drop-down list in an
 * overlay positioned below the header. The overlay is shown and hidden through a shared mask
 * service. Each drop-down is held in a tuple with its view, an open flag and its section index,
 * and `popAry` and `layoutAry` line up by position. Tapping a section first closes every open
 * drop-down, then opens the tapped one unless it was the one already open. `ShowPopup` toggles the
 * mask and the open flag, blocks list scrolling while a drop-down is open, and swaps the section's
 * two arrow icons.
 */
using System;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels;
using System.Threading.Tasks;
using Mirolor.XForms.Services;
using Mirolor.XCore;
using Mirolor.XForms.Views;
using Mirolor.XPlatforms.Devices;
using Mirolor.XForms.Controls;

namespace PostOp.Doctor.Views
{
    public partial class CaseDropDownHeaderView : StackLayout
    {
        IMaskService maskService;
        StackLayout[] layoutAry;
        /// <summary>
        /// Item1 is the drop-down view, Item2 is whether its overlay is open, and Item3 indexes
        /// `layoutAry`; the reset loop also pairs `popAry[k]` with `layoutAry[k]`, so both arrays
        /// must keep the same order.
        /// </summary>
        ExtTuple<CaseDropDownView, bool, int>[] popAry;

        ICaseDropDownHeaderViewDelegate del;
        public CaseDropDownHeaderView(ICaseDropDownHeaderViewDelegate del)
        {
            InitializeComponent();
            this.del = del;
            maskService = ObjectContainer.Resolve<IMaskService>();

            layoutAry = new StackLayout[] { layout_disease, layout_operation, layout_period, layout_tag };

            // These are declared before being assigned so each selection lambda can capture its
            // own tuple and pass it to `ShowPopup` when an item is later picked.
            ExtTuple<CaseDropDownView, bool, int> dropDownView1 = null;
            ExtTuple<CaseDropDownView, bool, int> dropDownView2 = null;
            ExtTuple<CaseDropDownView, bool, int> dropDownView3 = null;
            ExtTuple<CaseDropDownView, bool, int> dropDownView4 = null;

            // On selection the matching view-model command runs if a `CaseListViewModel` is bound,
            // then `ShowPopup` on the open tuple toggles it closed.
            dropDownView1 = new ExtTuple<CaseDropDownView, bool, int>(new CaseDropDownView((item) => {
                var vm = BindingContext as CaseListViewModel;
                if (vm != null)
                    vm.DiseaseChangedCommand.Execute(item);
                ShowPopup(dropDownView1);
            }, "DiseaseList"), false, 0);

            dropDownView2 = new ExtTuple<CaseDropDownView, bool, int>(new CaseDropDownView((item) => {
                var vm = BindingContext as CaseListViewModel;
                if (vm != null)
                    vm.OperationChangedCommand.Execute(item);
                ShowPopup(dropDownView2);
            }, "OperationList"), false, 1);

            dropDownView3 = new ExtTuple<CaseDropDownView, bool, int>(new CaseDropDownView((item) => {
                var vm = BindingContext as CaseListViewModel;
                if (vm != null)
                    vm.PeriodChangedCommand.Execute(item);
                ShowPopup(dropDownView3);
            }, "PeriodList"), false, 2);

            dropDownView4 = new ExtTuple<CaseDropDownView, bool, int>(new CaseDropDownView((item) => {
                var vm = BindingContext as CaseListViewModel;
                if (vm != null)
                    vm.TagChangedCommand.Execute(item);
                ShowPopup(dropDownView4);
            }, "TagList"), false, 3);

            popAry = new ExtTuple<CaseDropDownView, bool, int>[] { dropDownView1, dropDownView2, dropDownView3, dropDownView4 };

            foreach (var item in popAry)
            {
                // Tapping the drop-down view itself also toggles its overlay.
                item.Item1.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => ShowPopup(item)) });
            }

            for (int i = 0; i < layoutAry.Length; i++)
            {
                // A copy of the loop variable is taken so each tap closure keeps its own section
                // index instead of the final value of `i`.
                int idx = i;
                layoutAry[i].GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new SingleCommand(new Func<Task>(async () =>
                    {
                        var vm = BindingContext as CaseListViewModel;
                        if (vm != null)
                        {
                            // This is read before the reset loop because that loop flips every
                            // open flag back to false.
                            bool exist = popAry[idx].Item2;

                            //recovery all state
                            for (int k = 0; k < layoutAry.Length; k++)
                            {
                                // For each open drop-down, the arrow icons are reset, the list
                                // collapses, and then `ShowPopup` hides the mask and clears the
                                // flag.
                                if (popAry[k].Item2)
                                {
                                    ((layoutAry[k].Children[0] as StackLayout).Children[1] as AbsoluteLayout).Children[0].IsVisible = true;
                                    ((layoutAry[k].Children[0] as StackLayout).Children[1] as AbsoluteLayout).Children[1].IsVisible = false;

                                    await popAry[k].Item1.Expand(false);
                                    ShowPopup(popAry[k]);
                                }
                            }

                            // Tapping the section whose list was open only closes it.
                            if (exist)
                                return;

                            // When the header is hosted in a StackLayout, the code walks up to the
                            // enclosing pull-to-refresh list to find the header's on-screen
                            // position. If no such list is found, nothing opens.
                            if (ParentView is StackLayout)
                            {
                                VisualElement parent = this;
                                while ((parent = parent.ParentView) != null && !(parent is PullToRefreshListView))
                                    continue;

                                if (parent != null)
                                {
                                    // For example, a delegate height of 300 and a returned scroll
                                    // value of 100 give y = 200, and `ShowPopup` then adds the
                                    // navigation bar height.
                                    var scrolly = (parent as PullToRefreshListView).GetContentScrollY(80, del.ViewHeight);
                                    double y = del.ViewHeight - scrolly;
                                    ShowPopup(popAry[idx], y);
                                    await popAry[idx].Item1.Expand();
                                }
                            }
                            else
                            {
                                // Otherwise the list opens directly under this header, at its
                                // fixed 47 height.
                                double y = CaseDropDownHeaderView.ViewHeight;
                                ShowPopup(popAry[idx], y);
                                await popAry[idx].Item1.Expand();
                            }
                        }
                    }))
                });
            }
        }

        /// <summary>
        /// CanExecute reads the wrapper's flag, and every change to that flag calls
        /// `ChangeCanExecute` so tap recognizers re-query the command.
        /// </summary>
        class SingleCommand : Command
        {
            public SingleCommand(MethodWarpper warpper) : base(
                () => warpper.Execute(),
                ()=> warpper.CanMethodExecute)
            {
                warpper.OnChangeCanExecute = ChangeCanExecute;
            }
        }

        /// <summary>
        /// The constructor is private, so instances come only from the implicit conversion from
        /// `Func&lt;Task&gt;`, which is how the tap handler above becomes a `SingleCommand`
        /// argument.
        /// </summary>
        class MethodWarpper
        {
            Func<Task> callback;

            bool canMethodExecute = true;

            MethodWarpper()
            {

            }

            public Action OnChangeCanExecute {
                get;
                set;
            }

            public bool CanMethodExecute { 
                get{
                    return canMethodExecute;
                }

                set{
                    canMethodExecute = value;
                    if (OnChangeCanExecute != null)
                        OnChangeCanExecute();
                }
            }

            public static implicit operator MethodWarpper (Func<Task> callback){
                return new MethodWarpper { callback = callback };
            }

            /// <summary>
            /// The flag is false while the callback is awaited and true again after it completes.
            /// </summary>
            public async Task Execute(){
                CanMethodExecute = false;
                await callback();
                CanMethodExecute = true;
            }
        }

        /// <summary>
        /// This fixed header height is used as the overlay's top offset when the header is not
        /// inside a StackLayout.
        /// </summary>
        public static int ViewHeight
        {
            get
            {
                return 47;
            }
        }

        /// <summary>
        /// The drop-down views are created in code and displayed through the mask service, so their
        /// binding context is copied here to follow this header's.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var item in popAry)
            {
                item.Item1.BindingContext = BindingContext;
            }
        }

        /// <summary>
        /// Toggles the overlay for one tuple at vertical offset `y`, then syncs the section's arrow
        /// icons to the tuple's open flag.
        /// </summary>
        void ShowPopup(ExtTuple<CaseDropDownView, bool, int> tuple, double y = 0)
        {
            VisualElement lastContainer = this;
            // Without a `BaseView` ancestor, the mask and flag are left untouched and only the
            // icons are refreshed.
            while ((lastContainer = lastContainer.ParentView) != null && !(lastContainer is BaseView))
                continue;

            // The navigation bar height is added: 44 on Android and 64 otherwise. For example, y =
            // 47 on iOS becomes 111.
            if (Device.OS == TargetPlatform.Android)
            {
                y = y + 44;
            }
            else
            {
                y = y + 64;
            }

            if (lastContainer != null)
            {
                // The mask acts as a single toggle. If any overlay is showing it is hidden,
                // whichever tuple was passed; otherwise this view is shown over the navigation
                // page's current page.
                if (maskService.IsShow)
                    maskService.Hide();
                else
                {
                    var nav = Application.Current.MainPage as ExtNavigationPage;
                    if (nav != null && nav.CurrentPage != null)
                        maskService.Show(tuple.Item1, nav.CurrentPage, (float)y);
                    else
                        maskService.Show(tuple.Item1, nav, (float)y);
                }

                // The flipped flag also disables list scrolling while this overlay is open.
                tuple.Item2 = !tuple.Item2;

                VisualElement last = this;
                while ((last = last.ParentView) != null && !(last is PullToRefreshListView))
                    continue;


                if (last != null)
                {
                    (last as PullToRefreshListView).SetCanScroll(!tuple.Item2);
                }
            }
            (((layoutAry[tuple.Item3].Children[0] as StackLayout).Children[1] as AbsoluteLayout).Children[0]).IsVisible = !tuple.Item2;
            (((layoutAry[tuple.Item3].Children[0] as StackLayout).Children[1] as AbsoluteLayout).Children[1]).IsVisible = tuple.Item2;
        }
    }
}
