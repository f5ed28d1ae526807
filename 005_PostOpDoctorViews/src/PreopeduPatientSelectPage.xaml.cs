/*
 * Shows two full-size child list views, one for unsent and one for sent entries, stacked in the
 * absolute layout `body` and switched by a two-entry segment control. Choosing a segment shows
 * that child and calls `OnAppearing` on it and `OnDisappearing` on the other. The right-hand send
 * button is visible only on the first segment. Tapping it runs the view model's unsend-list
 * `SendCommand`. The children get their binding contexts only when the view model raises a change
 * for "Guide".
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Doctor.Views
{
    public partial class PreopeduPatientSelectPage : BaseView
    {
        /// <summary>
        /// The segment index equals the child's position in `body.Children`, because the unsend
        /// view is added first (index 0) and the sent view second (index 1).
        /// </summary>
        PreopeduPatientSendedListPage preopeduPatientSendedList;
        PreopeduPatientUnsendListPage preopeduPatientUnsendList;
        
        public PreopeduPatientSelectPage()
        {
            EnableFirstLoadingAnimation = false;

            InitializeComponent();
            segment.AddSegment("未发送");
            segment.AddSegment("已发送");
            
            preopeduPatientUnsendList=new PreopeduPatientUnsendListPage();
            preopeduPatientUnsendList.IsVisible = true;
            body.Children.Add(preopeduPatientUnsendList, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            preopeduPatientSendedList = new PreopeduPatientSendedListPage();
            preopeduPatientSendedList.IsVisible =false;
            body.Children.Add(preopeduPatientSendedList, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            segment.SelectedSegmentChanged += segment_SelectedSegmentChanged;
            // Runs the switch once by hand so that child 0 is shown and receives `OnAppearing`.
            // This happens before `RightButtonItems` is assigned below, so the send item keeps its
            // default visibility.
            segment_SelectedSegmentChanged(null, 0);


            var barItems = new ObservableCollection<View>();

            var send = new StackLayout {

                WidthRequest = 100, Padding = new Thickness(0, 0, 10, 0),
            
                Children =
                {
                    new Label
                    {
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        WidthRequest = 60,
                        HeightRequest = 21,
                        Text = "发送",
                        FontSize = 17,
                        TextColor = Color.FromHex("333333"),
                        XAlign = TextAlignment.End
                    },
                }
            };
            send.GestureRecognizers.Add(new TapGestureRecognizer((sender, e) =>
            {
                Send();
            }));
            barItems.Add(send);

            NavigationBar.RightButtonItems = barItems;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var viewModel = BindingContext as PreopeduPatientSelectViewModel;
            if (viewModel == null)
            {
                return;
            }

            // Removing before adding leaves a single subscription when the same view model is
            // bound again.
            viewModel.PropertyChanged -= VmOnPropertyChanged;
            viewModel.PropertyChanged += VmOnPropertyChanged;
        }

        private void Send()
        {
            var viewModel = BindingContext as PreopeduPatientSelectViewModel;
            // Requires `BindingContext` to be a `PreopeduPatientSelectViewModel` with
            // `PreopeduPatientUnsendList` set. Otherwise this line throws.
            viewModel.PreopeduPatientUnsendList.SendCommand.Execute(null);
        }

        private void VmOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // The child views receive their contexts only here, so until "Guide" is raised they
            // keep whatever context they had.
            if (propertyChangedEventArgs.PropertyName== "Guide")
            {
                var viewModel = BindingContext as PreopeduPatientSelectViewModel;
                preopeduPatientUnsendList.BindingContext = viewModel.PreopeduPatientUnsendList;
                preopeduPatientSendedList.BindingContext = viewModel.PreopeduPatientSendedList;
            }
        }

        private void segment_SelectedSegmentChanged(object sender, int e)
        {
            // Hides every child and calls `OnDisappearing` on each child except the selected one.
            // For example, with e = 1, child 0 is hidden and told it is disappearing, then child 1
            // is shown and told it is appearing. The casts assume every child is an
            // `ExtContentView`.
            for (int i = 0; i < body.Children.Count; i++)
            {
                body.Children[i].IsVisible = false;
                if (i != e)
                {
                    (body.Children[i] as ExtContentView).OnDisappearing();
                }
            }
            body.Children[e].IsVisible = true;
            (body.Children[e] as ExtContentView).OnAppearing();

            // Only segment 0, the unsent list, exposes the send action.
            if (e==0)
            {
                foreach (var item in NavigationBar.RightButtonItems)
                {
                    item.IsVisible = true;
                }
            }
            else
            {
                foreach (var item in NavigationBar.RightButtonItems)
                {
                    item.IsVisible = false;
                }
            }
        }

        protected override void OnAppearing()
        {
            // Forwards page lifecycle events to the selected child only. The hidden child gets no
            // call.
            base.OnAppearing();
            (body.Children[segment.SelectedSegment] as ExtContentView).OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (body.Children[segment.SelectedSegment] as ExtContentView).OnDisappearing();
        }
    }
}
