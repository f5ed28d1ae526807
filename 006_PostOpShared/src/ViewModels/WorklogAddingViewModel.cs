using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// A doctor's work log entry (handling record) for a case: report date, tags, comment,
    /// whether the patient may see it, and photos. It is opened with the case, with the photos
    /// just taken (then the case is chosen from the patient list), or routed with an existing
    /// record and its case (then the record is read first). The photos are uploaded afterwards, on
    /// Wi-Fi (the main view model starts and stops the upload); until then they are kept in
    /// LocalPhotoItems under the record id, so the case dynamics show them at once.
    /// </summary>
    public class WorklogAddingViewModel : RoutableBaseViewModel
    {
        static readonly object uploadLock = new object();
        static readonly List<PhotoItem> localPhotoItems = new List<PhotoItem>();
        static CancellationTokenSource uploadCancellation;

        Case @case;
        long handlingRecordId;
        string comment;
        DateTime reportDate = DateTime.Today;
        bool isPatientVisible;
        bool canSelectCase;
        ObservableCollection<Tag> tags = new ObservableCollection<Tag>();
        ObservableCollection<PhotoItem> photoItems = new ObservableCollection<PhotoItem>();
        ICommand selectCaseCommand;
        ICommand selectTagsCommand;
        ICommand saveCommand;

        public WorklogAddingViewModel()
        {
            Title = "添加工作记录";
        }

        /// <summary>
        /// Photos of saved records that wait for their upload; ParentId is the record id.
        /// </summary>
        public static List<PhotoItem> LocalPhotoItems
        {
            get { return localPhotoItems; }
        }

        /// <summary>
        /// True while the patient list is open to choose the case of a work log.
        /// </summary>
        public static bool IsCaseSelectMode { get; private set; }

        protected virtual IDoctorFollowupService FollowupService
        {
            get { return ObjectContainer.Resolve<IDoctorFollowupService>(); }
        }

        public Case Case
        {
            get { return @case; }
            set
            {
                if (@case == value)
                    return;
                @case = value;
                OnPropertyChanged("Case");
            }
        }

        public string Comment
        {
            get { return comment; }
            set
            {
                if (string.Equals(comment, value, StringComparison.Ordinal))
                    return;
                comment = value;
                OnPropertyChanged("Comment");
            }
        }

        public DateTime ReportDate
        {
            get { return reportDate; }
            set
            {
                if (reportDate == value)
                    return;
                reportDate = value;
                OnPropertyChanged("ReportDate");
            }
        }

        public bool IsPatientVisible
        {
            get { return isPatientVisible; }
            set
            {
                if (isPatientVisible == value)
                    return;
                isPatientVisible = value;
                OnPropertyChanged("IsPatientVisible");
            }
        }

        /// <summary>
        /// True for a work log opened without its case: the case is chosen from the patient list.
        /// </summary>
        public bool CanSelectCase
        {
            get { return canSelectCase; }
            set
            {
                if (canSelectCase == value)
                    return;
                canSelectCase = value;
                OnPropertyChanged("CanSelectCase");
            }
        }

        public ObservableCollection<Tag> Tags
        {
            get { return tags; }
            set
            {
                if (tags == value)
                    return;
                tags = value;
                OnPropertyChanged("Tags");
            }
        }

        public ObservableCollection<PhotoItem> PhotoItems
        {
            get { return photoItems; }
            set
            {
                if (photoItems == value)
                    return;
                photoItems = value;
                OnPropertyChanged("PhotoItems");
            }
        }

        /// <summary>
        /// Opened with the case, or with the paths of the photos just taken.
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            if (arg is Case)
            {
                Case = arg as Case;
            }
            else if (arg is List<string>)
            {
                AddPhotos(arg as List<string>);
            }
            CanSelectCase = Case == null;
        }

        /// <summary>
        /// Routed as HandlingRecord/{handlingRecordId}/{case}: the record to add to and its case.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            handlingRecordId = Convert.ToInt64(arg1);
            if (arg2 is Case)
                Case = arg2 as Case;
            else if (arg2 is JObject)
                Case = (arg2 as JObject).ToObject<Case>();
            else if (arg2 is string)
                Case = JsonConvert.DeserializeObject<Case>(arg2 as string);
            Title = "编辑工作记录";
        }

        public override void OnPushed()
        {
            base.OnPushed();
            MessagingService.Subscribe<HandlingMessage, List<Tag>>(this, "TagSelected", (sender, selected) =>
            {
                Tags = new ObservableCollection<Tag>(selected ?? new List<Tag>());
            });
            // The patient list in selection mode hands over the case tapped.
            MessagingService.Subscribe<CaseMessage, Case>(this, "Selected", (sender, selected) =>
            {
                IsCaseSelectMode = false;
                if (selected != null && (Case == null || Case.Id != selected.Id))
                {
                    Case = selected;
                    Tags = new ObservableCollection<Tag>();
                }
            });
        }

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<HandlingMessage, List<Tag>>(this, "TagSelected");
            MessagingService.Unsubscribe<CaseMessage, Case>(this, "Selected");
            IsCaseSelectMode = false;
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsCaseSelectMode = false;
            if (IsFirstAppear)
            {
                IsFirstAppear = false;
                if (handlingRecordId > 0)
                    await LoadRecord();
            }
        }

        /// <summary>
        /// Shows the saved record being edited: its text, date, visibility, tags and photos.
        /// </summary>
        async Task LoadRecord()
        {
            DialogService.ShowLoading();
            try
            {
                var record = await FollowupService.GetHandling((int)handlingRecordId);
                DialogService.HideLoading();
                Comment = record.RecordComment;
                if (record.ReportDate.HasValue)
                    ReportDate = record.ReportDate.Value;
                IsPatientVisible = record.IsPatientVisible;
                Tags = new ObservableCollection<Tag>(record.Tags ?? new List<Tag>());
                PhotoItems = new ObservableCollection<PhotoItem>((record.Attachments ?? new List<Attachment>())
                    .Select((a, i) => new PhotoItem { Id = (int)a.Id, Url = a.Url, ItemIndex = i, ParentId = (int)record.Id }));
            }
            catch (WebServiceException e)
            {
                DialogService.HideLoading();
                DialogService.ShowError(e.Message);
            }
        }

        void AddPhotos(IEnumerable<string> paths)
        {
            if (paths == null)
                return;
            // A new list, since the page's picture layout redraws when the list is replaced.
            var items = new ObservableCollection<PhotoItem>(PhotoItems);
            foreach (var path in paths)
            {
                items.Add(new PhotoItem { Url = path, IsLocal = true, ItemIndex = items.Count, Created = DateTime.Now });
            }
            PhotoItems = items;
        }

        /// <summary>
        /// Opens the patient list to choose the case of a work log opened without one.
        /// </summary>
        public ICommand SelectCaseCommand
        {
            get
            {
                return selectCaseCommand ?? (selectCaseCommand = new Command(async () =>
                {
                    if (!CanSelectCase)
                        return;
                    IsCaseSelectMode = true;
                    await NavigationService.PushAsync<PatientManagementViewModel>();
                }, 1000));
            }
        }

        public ICommand SelectTagsCommand
        {
            get
            {
                return selectTagsCommand ?? (selectTagsCommand = new Command(async () =>
                {
                    if (Case == null)
                    {
                        DialogService.Toast("请先选择患者");
                        return;
                    }
                    var selectedIds = Tags.Select(t => (int)t.Id).ToList();
                    await NavigationService.PushAsync<SelectHandlingTagViewModel, int?, List<int>>((int)Case.TeamId, selectedIds);
                }, 1000));
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () =>
                {
                    if (Case == null)
                    {
                        DialogService.Toast("请选择患者");
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(Comment) && PhotoItems.Count == 0)
                    {
                        DialogService.Toast("请填写记录内容或添加照片");
                        return;
                    }
                    var tagIds = string.Join(",", Tags.Where(t => t.Id > 0).Select(t => t.Id));
                    // The photos already on the server stay with the record; the new ones follow
                    // with the upload.
                    var attachmentIds = string.Join(",", PhotoItems.Where(p => !p.IsLocal).Select(p => p.Id));
                    DialogService.ShowLoading("保存中");
                    try
                    {
                        HandlingRecord record;
                        if (handlingRecordId > 0)
                            record = await FollowupService.UpdateHandling((int)handlingRecordId, tagIds, attachmentIds, Comment, ReportDate.ToString("yyyy-MM-dd"), IsPatientVisible);
                        else
                            record = await FollowupService.CreateHandling((int)Case.Id, tagIds, attachmentIds, Comment, ReportDate.ToString("yyyy-MM-dd"), IsPatientVisible);
                        DialogService.HideLoading();

                        var localPhotos = PhotoItems.Where(p => p.IsLocal).ToList();
                        if (record != null && localPhotos.Count > 0)
                        {
                            lock (uploadLock)
                            {
                                foreach (var photo in localPhotos)
                                {
                                    photo.ParentId = (int)record.Id;
                                    localPhotoItems.Add(photo);
                                }
                            }
                        }
                        IsCaseSelectMode = false;
                        MessagingService.Send<HandlingMessage, string>(HandlingMessage.Instance, "Refresh", Case.Id.ToString());
                        await NavigationService.PopAsync(true);
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.HideLoading();
                        DialogService.ShowError(e.Message);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// Starts the upload run: while it runs, each record's waiting photos go up together and
        /// are then attached to the record beside the photos it has. A run already going on is
        /// left alone.
        /// </summary>
        public static void StartUpload()
        {
            CancellationTokenSource cancellation;
            lock (uploadLock)
            {
                if (uploadCancellation != null)
                    return;
                uploadCancellation = cancellation = new CancellationTokenSource();
            }
            Task.Run(() => UploadAsync(cancellation));
        }

        /// <summary>
        /// Stops the upload run; the photos not yet up wait for the next start.
        /// </summary>
        public static void StopUpload()
        {
            lock (uploadLock)
            {
                if (uploadCancellation != null)
                    uploadCancellation.Cancel();
                uploadCancellation = null;
            }
        }

        static async Task UploadAsync(CancellationTokenSource cancellation)
        {
            while (!cancellation.IsCancellationRequested)
            {
                List<PhotoItem> batch = null;
                lock (uploadLock)
                {
                    var first = localPhotoItems.FirstOrDefault(p => p.IsLocal);
                    if (first != null)
                        batch = localPhotoItems.Where(p => p.IsLocal && p.ParentId == first.ParentId).ToList();
                }
                var uploaded = false;
                if (batch != null)
                {
                    var recordId = batch[0].ParentId;
                    try
                    {
                        var attachments = await ObjectContainer.Resolve<IDoctorBaseService>().UploadPhotoAsync(batch.Select(p => p.Url).ToList(), cancellation);
                        if (cancellation.IsCancellationRequested)
                            break;
                        var followupService = ObjectContainer.Resolve<IDoctorFollowupService>();
                        var saved = await followupService.GetHandling(recordId);
                        var attachmentIds = string.Join(",", (saved.Attachments ?? new List<Attachment>()).Concat(attachments ?? new List<Attachment>()).Select(a => a.Id));
                        await followupService.UpdateHandling(recordId, attachmentIds);
                        lock (uploadLock)
                        {
                            foreach (var photo in batch)
                                localPhotoItems.Remove(photo);
                        }
                        ObjectContainer.Resolve<IMessagingService>().Send<HandlingMessage, string>(HandlingMessage.Instance, "Refresh", recordId.ToString());
                        uploaded = true;
                    }
                    catch (Exception)
                    {
                        // The photos stay waiting and are tried again on the next round.
                    }
                }
                if (!uploaded)
                {
                    try
                    {
                        await Task.Delay(3000, cancellation.Token);
                    }
                    catch (TaskCanceledException)
                    {
                    }
                }
            }
        }
    }
}
