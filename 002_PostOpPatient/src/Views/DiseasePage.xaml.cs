/*
 * Shows a DiseaseViewModel's templates as segments of a segmented control and keeps the selection
 * in step both ways. Setting the binding context hooks the view model's property changes. A new
 * Templates collection adds one segment per template and watches later additions. A TemplateCode
 * change selects the matching segment, and a Title change either sizes heightSettingLayout to the
 * screen or hides the header. Picking a segment runs SelectTemplateCommand with the template at
 * that index, and SourceRefresh briefly adds and removes an item on Android.
 */
using Mirolor.XCore;
using Mirolor.XForms.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mirolor.XForms.Controls;
using Xamarin.Forms;
using Mirolor.XPlatforms;
using Mirolor.XCore.Mvvm;
using Mirolor.XPlatforms.Devices;
using ZXing.Mobile;
using PostOp.Shared.ViewModels.Patients;
using PostOp.Shared.Models;
using System.ComponentModel;
using System.Collections.Specialized;
using Device = Xamarin.Forms.Device;

namespace PostOp.Patient.Views
{
	public partial class DiseasePage : BaseView
	{
		public DiseasePage()
		{
			InitializeComponent();

            segment.SelectedSegmentChanged += segment_SelectedSegmentChanged;
            this.BindingContextChanged += DiseasePage_BindingContextChanged;
        }

        void DiseasePage_BindingContextChanged(object sender, EventArgs e)
        {
            var viewModel = this.BindingContext as DiseaseViewModel;

            if(viewModel == null)
            {
                return;
            }

            viewModel.SourceRefresh += RefreshData;

            // Removing before adding keeps this page from handling the same notification twice if
            // the same view model is bound again.
            viewModel.PropertyChanged -= DiseasePropertyChanged;
            viewModel.PropertyChanged += DiseasePropertyChanged; 
        }

        void DiseasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var viewModel = this.BindingContext as DiseaseViewModel;
            if (viewModel == null)
            {
                return;
            }

            if (e.PropertyName == "Templates")
            {
                viewModel.Templates.CollectionChanged -= Templates_CollectionChanged;
                viewModel.Templates.CollectionChanged += Templates_CollectionChanged;
                // Existing templates become segments here, and later additions arrive through
                // Templates_CollectionChanged, so segment indexes match template indexes as long
                // as items are only appended.
                foreach (var item in viewModel.Templates)
                {
                    segment.AddSegment(item.Name);
                }
            }

            if(e.PropertyName == "TemplateCode")
            {
                var template = viewModel.Templates.FirstOrDefault(t => t.Code == viewModel.TemplateCode);
                // An unknown code leaves the current segment selection unchanged.
                if (template == null)
                {
                    return;
                }

                var index = viewModel.Templates.IndexOf(template);
                segment.SelectedSegment = index;
       
            }

            if(e.PropertyName == "Title")
            {
                if (string.IsNullOrEmpty(viewModel.Title))
                {
                    return;
                }

                if (viewModel.Title.Contains("诊断"))
                {
                    // Subtracts fixed offsets totalling 154 dips from the screen height; on an
                    // 800-dip screen the layout asks for 646.
                    heightSettingLayout.HeightRequest = ObjectContainer.Resolve<IDeviceExtend>().ScreenHeightDip
                                         - 50
                                         - 40
                                         - 64;
                }
                else
                {
                    var headerView = scrollHeaderView as View;
                    headerView.IsVisible = false;
                }
            }
        }

        void Templates_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions create segments; removals, replacements and resets leave the existing
            // segments in place.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    segment.AddSegment((item as Template).Name);
                }
            }
        }

        void segment_SelectedSegmentChanged(object sender, int e)
        {
            var viewModel = this.BindingContext as DiseaseViewModel;

            // The count check keeps the index in range: with 3 templates, segment 3 gives 3 < 4
            // and returns.
            if (viewModel == null || viewModel.SelectTemplateCommand == null || viewModel.Templates == null || viewModel.Templates.Count < e + 1)
            {
                return;
            }

            viewModel.SelectTemplateCommand.Execute(viewModel.Templates[e]);
        }

        async void RefreshData(object sender, EventArgs e)
        {
            if (Device.OS == TargetPlatform.Android)
            {
                var viewmodel = (DiseaseViewModel)(BindingContext);

                var baseDateModel = new BaseDataModel(null);
                // The placeholder is added and then removed after 100 ms, so Datas raises an add
                // and then a remove notification while its contents end up unchanged.
                viewmodel.Datas.Add(baseDateModel);

                await Task.Delay(100);

                viewmodel.Datas.Remove(baseDateModel);
            }
        }
	}
}
