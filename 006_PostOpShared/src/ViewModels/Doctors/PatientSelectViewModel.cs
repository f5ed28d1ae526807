/*
 * Screen model that holds two case lists for one guide, fills both when the view appears, and
 * sends the guide to cases ticked in the unguided list. Init hands the same Guide to both lists,
 * which has to happen before loading because each list reads Guide.Id. OnGetData loads the lists
 * one after the other under one loading indicator, and SendCommand collects the selections, asks
 * for confirmation, calls the service and then refreshes the unguided list.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;
using System.Diagnostics;

namespace PostOp.Shared.ViewModels.Doctors
{
        public class PatientSelectViewModel : BaseViewModel
        {
          //提供查询功能
          protected virtual IGuideService GService
          {
            // Resolves the service from ObjectContainer on every access while the field is null.
            get { return gService ?? ObjectContainer.Resolve<IGuideService>(); }
            private set
            {
              if (gService == value)
                return;
              gService = value;
              OnPropertyChanged();
            }
          }
          IGuideService gService = null;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          GuideListViewModel guidedList; 
          public GuideListViewModel GuidedList
          {
            get { return guidedList; }
            set
            {
              if (guidedList == value)
                return;
              guidedList = value;
              OnPropertyChanged();
            }
          }

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          GuideListViewModel unGuideList; 
          public GuideListViewModel UnGuideList
          {
            get { return unGuideList; }
            set
            {
              if (unGuideList == value)
                return;
              unGuideList = value;
              OnPropertyChanged();
            }
          }

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          GuideListViewModel currentList; 
          /// <summary>
          /// 当前所显示的数量
          /// </summary>
          /// <value>The current list.</value>
          public GuideListViewModel CurrentList
          {
            get { return currentList; }
            set
            {
              if (currentList == value)
                return;
              currentList = value;
              OnPropertyChanged();
            }
          }


          public PatientSelectViewModel()
          {
            Title = "发送给患者";
            // Both lists exist from construction onward; CurrentList stays unset until a segment
            // change.
            GuidedList = new GuidedListViewModel();
            UnGuideList = new UnGuideListViewModel();
          }

          
          public override void Init<TArg>(TArg arg)
          {
            base.Init(arg);

            // arg is cast with as, so an argument that is not a Guide leaves both lists with a
            // null Guide.
            GuidedList.Guide = arg as Guide;
            UnGuideList.Guide = arg as Guide;
          }

          public override void OnViewAppearing ()
          {
            base.OnViewAppearing ();
            // Called without awaiting; each list loads only on its first appearance, so later
            // appearances just show and hide the indicator.
            OnGetData ();
          }

          public async void OnGetData()
          {
            DialogService.ShowLoading ();
            await GuidedList.OnGetData ();
            await UnGuideList.OnGetData ();
            DialogService.HideLoading ();
          }


          public ICommand SendCommand
          {
            get
            {
              // A new Command is built on each get, unlike the cached commands in this class.
              return new Command (async t => {
                var names = string.Empty;
                var ids = string.Empty;
                // Only UnGuideList selections are sent. Two ticked cases with ids 12 and 15 give
                // ids "12,15," with a trailing comma, and their names on separate lines.
                foreach(var item in UnGuideList.ViewModelList){
                  if(item.IsSelected){
                    names += item.PatientName + "\r\n";
                    ids += item.Id + ",";
                  }
                }
                // An empty names string is treated as nothing selected.
                if(string.IsNullOrEmpty(names)){
                  DialogService.Toast("请选择发送的人");
                  return;
                }
                if (await DialogService.ConfirmAsync (names, "是否发送给以下患者")) {
                  try{
                    DialogService.ShowLoading ("正在发送");
                    await GService.SendGuidesAsync (UnGuideList.Guide.Id.ToString(), ids);
                    DialogService.HideLoading ();

                    DialogService.Toast ("发送成功");
                    // Refresh reloads from page zero and replaces the collection, so the ticks
                    // made before sending are cleared.
                    await UnGuideList.Refresh();
                  }catch(Exception ex){
                    DialogService.Toast(ex.Message);
                  }
                }
              });
            }
          }

          ICommand segmentChangedCommand;

          public ICommand SegmentChangedCommand
          {
            get
            {
              return segmentChangedCommand ??
                (segmentChangedCommand = new Command (t => {
                // Parameters other than a GuideListViewModel leave CurrentList unchanged.
                if(t is GuideListViewModel){
                  CurrentList = t as GuideListViewModel;
                }
              }));
            }
          }
        }
}
