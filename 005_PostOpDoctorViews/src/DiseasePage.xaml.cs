/*
 * Drives a diagnosis-picking page whose controls follow a DiseaseViewModel bound as its
 * BindingContext. Property-change notifications are dispatched by property name to rebuild the
 * segment tabs, a popup list of more templates, the selected-items section and the toolbar. Taps
 * flow the other way, running view-model commands: a segment tap selects a template, and a popup
 * row selects a more-template. The popup tree is built once in the constructor and shown or hidden
 * through an IMaskService resolved from ObjectContainer, so it keeps one instance for the page's
 * lifetime.
 */
using PostOp.Shared.ViewModels.Doctors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using MenuItem = Xamarin.Forms.MenuItem;
using PostOp.Shared.Models;
using XLabs.Forms.Controls;
using PostOp.Core;
using Mirolor.XForms.Services;
using Mirolor.XCore;
using Mirolor.XPlatforms.Devices;

namespace PostOp.Doctor.Views
{
  public partial class DiseasePage : Mirolor.XForms.Views.BaseView
  {
    /// <summary>
    /// Built once by initPopupView and handed to the mask service on every show, so the same view
    /// tree is reused each time.
    /// </summary>
    private StackLayout popupLayout;//标题栏弹窗

    /// <summary>
    /// Its ItemsSource is always a List&lt;Template&gt; copy, never the view-model collection
    /// itself, and it is replaced rather than edited in place.
    /// </summary>
    private ListView listView2;

    /// <summary>
    /// Vertical offset passed to IMaskService.Show. It is 64 by default and 44 on Android.
    /// </summary>
    private float offY = 64;

    public DiseasePage()
    {
      // Must run first, because the later lines use the XAML-generated segment and moreLayout
      // fields.
      InitializeComponent();
      if (Device.OS == TargetPlatform.Android)
      {
        offY = 44;
      }
      segment.SelectedSegmentChanged += segment_SelectedSegmentChanged;
      this.BindingContextChanged += DiseasePage_BindingContextChanged;
      this.moreLayout.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => moreButtonTapped()) });
      initPopupView();
    }

    /// <summary>
    /// Nests the header and the template list inside popupView, which sits inside popupLayout. The
    /// popup's own more button calls the same toggle as the page's button, so while the popup is
    /// showing it closes it.
    /// </summary>
    private void initPopupView()
    {
      var titleLabel = new Label
      {
        Text = "全部诊断",
        TextColor = AppColors.TextColor,
        FontSize = 18,
        VerticalOptions = LayoutOptions.CenterAndExpand,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        WidthRequest = 80,
        HeightRequest = 41,
        XAlign = TextAlignment.Start,
        YAlign = TextAlignment.Center
      };
      var sep = new BoxView
      {
        Color = AppColors.SeparatorLineColor,
        VerticalOptions = LayoutOptions.Center,
        HorizontalOptions = LayoutOptions.EndAndExpand,
        HeightRequest = 30,
        WidthRequest = 1
      };
      var moreImage = new Image
      {
        Source = "btn_up.png",
        VerticalOptions = LayoutOptions.CenterAndExpand,
        HorizontalOptions = LayoutOptions.Center,
        HeightRequest = 25,
        WidthRequest = 25,
        Aspect = Aspect.Fill
      };
      //更多按钮
      var moreLayout = new StackLayout
      {
        VerticalOptions = LayoutOptions.FillAndExpand,
        HorizontalOptions = LayoutOptions.EndAndExpand,
        Orientation = StackOrientation.Horizontal,
        Children =
          {
            moreImage
          }
      };
      // This local moreLayout hides the XAML field of the same name; only the copy inside the
      // popup gets this recognizer.
      moreLayout.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => moreButtonTapped()) });

      var moreLayout2 = new StackLayout
      {
        HorizontalOptions = LayoutOptions.End,
        VerticalOptions = LayoutOptions.FillAndExpand,
        Orientation = StackOrientation.Horizontal,
        WidthRequest = 50,
        Children =
          {
            sep,
            moreLayout
          }
      };

      var headerLayout = new StackLayout
      {
        BackgroundColor = AppColors.BackgroundGrayColor,
        Padding = new Thickness(15, 0, 10, 0),
        Orientation = StackOrientation.Horizontal,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        HeightRequest = 46,
        Children =
        {
          titleLabel,
          moreLayout2
        }
      };

      listView2 = new ListView
      {
        ItemTemplate = new DataTemplate(typeof(TemplateCell)),
         RowHeight = TemplateCell.RowHeight,
        VerticalOptions = LayoutOptions.StartAndExpand,
        SeparatorVisibility = SeparatorVisibility.None,
        BackgroundColor = Color.White,
      };
      // Selecting a row runs SelectMoreTemplateCommand with that Template, toggles the mask (which
      // hides the open popup), then scrolls the page so the segment is in view.
      listView2.ItemTapped += async (object sender, ItemTappedEventArgs e) =>
      {
        var viewModel = this.BindingContext as DiseaseViewModel;
        if (viewModel == null)
        {
          return;
        }
        viewModel.SelectMoreTemplateCommand.Execute(e.Item);
        moreButtonTapped();
        // The scroll starts 100 ms after the toggle rather than immediately.
        await Task.Delay(100);
        await scrollRealView.ScrollToAsync(segment, ScrollToPosition.End, true);
      };

      var popupHeaderLayout = new StackLayout
      {
        Padding = new Thickness(0, 0),
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.StartAndExpand,
        BackgroundColor = Color.White,
        Children =
          {
            listView2
          }
      };

      var popupView = new StackLayout
      {
        Padding = new Thickness(0),
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.StartAndExpand,
        BackgroundColor = AppColors.BackgroundGrayColor,
        Spacing = 0,
        Children =
          {
            headerLayout,
            new Mirolor.XForms.Controls.ExtSeparator(),
            popupHeaderLayout
          }
      };

      this.popupLayout = new StackLayout
      {
        BackgroundColor = Color.FromHex("7F000000"),
        Padding = new Thickness(0),
        Spacing = 0,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand,
        Children =
          {
            popupView
          }
      };
    }

    /// <summary>
    /// Toggles on IsShow, so the same call opens or closes the popup depending on the current mask
    /// state.
    /// </summary>
    private void moreButtonTapped()
    {
      var maskService = ObjectContainer.Resolve<IMaskService>();
      if (maskService.IsShow)
      {
        maskService.Hide();
      }
      else
      {
        maskService.Show(this.popupLayout, this,offY);
      }
    }

    private void DiseasePage_BindingContextChanged(object sender, EventArgs e)
    {
      var viewModel = this.BindingContext as DiseaseViewModel;
      if (viewModel == null)
      {
        return;
      }
      viewModel.SourceRefresh += RefreshData;
      // Removing before adding keeps exactly one PropertyChanged handler, even when the same view
      // model is bound again.
      viewModel.PropertyChanged -= DiseasePropertyChanged;
      viewModel.PropertyChanged += DiseasePropertyChanged;
    }

    /// <summary>
    /// Branches match on literal property names, so renaming a view-model property silently skips
    /// its branch. Collection handlers use the same remove-then-add pattern to stay attached once
    /// per collection instance.
    /// </summary>
    private void DiseasePropertyChanged(object sender, PropertyChangedEventArgs e)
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
        // Appends one segment per template in collection order, so segment index i maps to
        // Templates[i]. segment_SelectedSegmentChanged and the TemplateCode branch rely on this
        // mapping.
        foreach (var item in viewModel.Templates)
        {
          segment.AddSegment(item.Name);
        }
      }

      if (e.PropertyName == "MoreTemplates")
      {
        viewModel.MoreTemplates.CollectionChanged -= MoreTemplates_CollectionChanged;
        viewModel.MoreTemplates.CollectionChanged += MoreTemplates_CollectionChanged;
        // Copies MoreTemplates so MoreTemplates_CollectionChanged can cast ItemsSource back to
        // List<Template>.
        this.listView2.ItemsSource = new List<Template>(viewModel.MoreTemplates);
      }

      if (e.PropertyName == "TemplateCode")
      {
        //从Templates的CollectionChanged事件得到CollectionChanged事件不一定先触发
        //所以这里再判断唯一一次,如果有就选中
        var selected = viewModel.Templates.FirstOrDefault(t=>t.Code==viewModel.TemplateCode);
        if (selected == null)
        {
          return;
        }
        var index=viewModel.Templates.IndexOf(selected);
        segment.SelectedSegment = index;
      }

      if (e.PropertyName == "SelectedItems")
      {
        //主要诊断使用了另外一种列表,不用在触发已选规则列表的列表视图的变化
        if (viewModel.Title == "主要诊断")
        {
          return;
        }
        viewModel.SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged;
        viewModel.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
        // Same visibility rule as SelectedItems_CollectionChanged: the section is shown only when
        // at least one item is selected.
        if (viewModel.SelectedItems == null || viewModel.SelectedItems.Count == 0)
        {
          selectedTitleView.IsVisible = false;
          selectedListView.IsVisible = false;
        }
        else
        {
          selectedTitleView.IsVisible = true;
          selectedListView.IsVisible = true;
        }
      }

      if (e.PropertyName == "Title")
      {
        if (string.IsNullOrEmpty(viewModel.Title))
        {
          return;
        }
        // The toolbar item binds its command by name against the BindingContext. The first branch
        // binds NavigateToSearchPageCommand and the other binds OkCommand.
        ToolbarItem saveItem=null;
        if (viewModel.Title == "主要诊断")
        {
          //display search
          saveItem = new ToolbarItem
          {
            Order = ToolbarItemOrder.Primary,
            Priority = 0,
            Icon = "btn_search.png",
          };
          saveItem.SetBinding(MenuItem.CommandProperty, "NavigateToSearchPageCommand");
          this.ToolbarItems.Add(saveItem);

          this.searchTextView.IsVisible = false;
          this.selectedTitleView.IsVisible = false;
          this.selectedListView.IsVisible = false;
          this.allTitleView.IsVisible = false;
          this.newButton.Text = "新建诊断";

          // Fills the remaining screen height after fixed deductions; for example, ScreenHeightDip
          // 640 gives 640 - 50 - 40 - 64 = 486.
          heightSettingLayout.HeightRequest = ObjectContainer.Resolve<IDeviceExtend>().ScreenHeightDip - 50 - 40 - 64;
        }
        else
        {
          //display 保存
          saveItem = new ToolbarItem
          {
            Order = ToolbarItemOrder.Primary,
            Priority = 0,
            Text = "保存",
          };
          saveItem.SetBinding(MenuItem.CommandProperty, "OkCommand");
          this.ToolbarItems.Add(saveItem);

          // Label texts below are built by prefixing the view-model Title with fixed strings.
          this.scrollHeaderView.IsVisible = false;
          //单项诊断主诉需要搜索框，综合征不需要
          this.searchTextView.IsVisible = viewModel.EnableSearch;
          this.searchText.Text = "输入" + viewModel.Title;
          this.selectedTitleText.Text = "已选" + viewModel.Title;
          this.allTitleText.Text = "全部" + viewModel.Title;
          this.newButton.Text = "新建" + viewModel.Title;
        }        
      }
      if (e.PropertyName == "EnableSearch")
      {
        // Keeps the search box in step when EnableSearch changes after Title has set it.
        this.searchTextView.IsVisible = viewModel.EnableSearch;
      }
    }

    /// <summary>
    /// Re-evaluates the same show-or-hide rule on every change to the selected collection.
    /// </summary>
    private void SelectedItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      var viewModel = this.BindingContext as DiseaseViewModel;
      if (viewModel == null)
      {
        return;
      }
      if (viewModel.SelectedItems == null || viewModel.SelectedItems.Count == 0)
      {
        selectedTitleView.IsVisible = false;
        selectedListView.IsVisible = false;
      }
      else
      {
        selectedTitleView.IsVisible = true;
        selectedListView.IsVisible = true;
      }
    }

    /// <summary>
    /// Only Remove actions are handled; additions to MoreTemplates after the initial copy do not
    /// reach listView2.
    /// </summary>
    private void MoreTemplates_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
      {
        if (e.OldItems == null)
        {
          return;
        }
        foreach (var item in e.OldItems)
        {
          if (item is Template)
          {
            // Each removal works on a fresh copy and assigns it back, so the ListView gets a new
            // source; for example, [X, Y, Z] minus Y becomes [X, Z]. Templates are matched by
            // Name, and only the first match is removed.
            var datasource = new List<Template>(this.listView2.ItemsSource as List<Template>);
            var itemTobeRemove = datasource.FirstOrDefault(p => p.Name == (item as Template).Name);
            datasource.Remove(itemTobeRemove);
            this.listView2.ItemsSource = datasource;
          }
        }
      }
    }

    /// <summary>
    /// Only Add actions append segments, in the order the new items arrive.
    /// </summary>
    private void Templates_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
      {
        foreach (var item in e.NewItems)
        {
          segment.AddSegment((item as Template).Name);
        }
      }
    }

    /// <summary>
    /// Nothing happens on other platforms. On Android the placeholder item lives in Datas for 100
    /// ms before removal.
    /// </summary>
    private async void RefreshData(object sender, EventArgs e)
    {
      if (Device.OS == TargetPlatform.Android)
      {
        //recreate listview
        var viewModel = (DiseaseViewModel)this.BindingContext;
        var item = new BaseDataModel(null, 1);
        viewModel.Datas.Add(item);
        await Task.Delay(100);
        viewModel.Datas.Remove(item);
      }
    }

    /// <summary>
    /// The index e is checked against Templates.Count. With 3 templates, e = 3 fails 3 &lt; 4 and
    /// returns, while e = 2 runs SelectTemplateCommand with Templates[2].
    /// </summary>
    private void segment_SelectedSegmentChanged(object sender, int e)
    {
      var viewModel = this.BindingContext as DiseaseViewModel;
      if (viewModel == null)
      {
        return;
      }
      if (viewModel.SelectTemplateCommand==null)
      {
        return;
      }
      if (viewModel.Templates == null || viewModel.Templates.Count < e+1)
      {
        return;
      }
      viewModel.SelectTemplateCommand.Execute(viewModel.Templates[e]);
    }
  }
}
