/*
 * Lets a doctor pick handling tags for a team and create new ones, then reports the picked tags
 * through the messaging service. Init<TArg> and Init<TArg1, TArg2> take the team id and reload
 * Tags from the followup service via GetTags. The one-argument overload then prepends a catch-all
 * entry with Id -1; the two-argument overload instead marks the tags whose ids were passed in as
 * selected. SelectCommand toggles one tag through ReverseSelect, which keeps the -1 entry and the
 * real tags mutually exclusive. SaveCommand sends GetSelectedTags and pops the page, while
 * NewTagCommand adds a tag on the server and appends it to Tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System.Collections.ObjectModel;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class SelectHandlingTagViewModel : BaseViewModel
    {
        /// <summary>
        /// May be null, since the parameterless constructor passes null; read it through
        /// FollowupService, which then resolves the service from ObjectContainer.
        /// </summary>
        private IDoctorFollowupService followupService;

        /// <summary>
        /// Team whose tags are loaded and to which new tags are added. Only the Init overloads set
        /// it, and only when their first argument is an int; otherwise it keeps its previous value,
        /// 0 by default.
        /// </summary>
        private int teamId;

        private ObservableCollection<Tag> tagList;

        /// <summary>
        /// GetTags and the Init overloads replace the whole collection, while ReverseSelect and
        /// NewTag change its items in place.
        /// </summary>
        public ObservableCollection<Tag> Tags
        {
            get
            {
                return this.tagList;
            }
            set
            {
                // Because of the reference check, assigning the same collection again raises no
                // notifications.
                if (!object.ReferenceEquals(this.tagList, value))
                {
                    this.tagList = value;
                    this.OnPropertyChanged("SelectCommand");
                    this.OnPropertyChanged("Tags");
                }
            }
        }

        private ICommand selectCommand;

        private ICommand saveCommand;

        private ICommand newTagCommand;

        public SelectHandlingTagViewModel() : this(default(IDoctorFollowupService), default(INavigationService), default(IDialogService), default(IMessagingService))
        {
        }

        public SelectHandlingTagViewModel(IDoctorFollowupService followupService, INavigationService navigationService, IDialogService dialogService, IMessagingService messagingService) : base(navigationService, dialogService, messagingService)
        {
            this.followupService = followupService;
            // Reading SelectCommand creates the cached command, so the base class's commands list
            // gets the same instance that bindings will read later.
            this.commands.Add(this.SelectCommand);
        }

        protected virtual IDoctorFollowupService FollowupService
        {
            get
            {
                return this.followupService ?? ObjectContainer.Resolve<IDoctorFollowupService>();
            }
        }

        /// <summary>
        /// Fills Tags with a fixed local list of five tags, two of them preselected, without
        /// calling the followup service.
        /// </summary>
        public override void Init()
        {
            base.Init();
            List<Tag> tags = new List<Tag>();
            tags.Add(new Tag
            {
                Name = "全部",
                Id = 1
            });
            tags.Add(new Tag
            {
                Name = "检查",
                Selected = true,
                Id = 2
            });
            tags.Add(new Tag
            {
                Name = "转移",
                Id = 3
            });
            tags.Add(new Tag
            {
                Name = "术后1月",
                Id = 4
            });
            tags.Add(new Tag
            {
                Name = "术后2月",
                Selected = true,
                Id = 5
            });
            this.Tags = new ObservableCollection<Tag>(tags);
        }

        public override async void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // A boxed int matches int?, so a plain int team id is accepted; any other argument
            // leaves teamId unchanged.
            if (arg is int?)
            {
                this.teamId = (arg as int?).Value;
            }
            this.DialogService.ShowLoading(null);
            // Tags is reset to an empty collection first. If GetTags fails and only shows a toast,
            // Tags is still non-null for the Insert below.
            this.Tags = new ObservableCollection<Tag>();
            await this.GetTags();
            Tag allTags = new Tag
            {
                Name = "全部",
                Id = -1,
                Selected = true
            };
            // The -1 entry starts selected and goes at index 0, which is the only place
            // ReverseSelect looks for it when clearing it.
            this.Tags.Insert(0, allTags);
            this.DialogService.HideLoading();
        }

        public override async void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2)
        {
            base.Init<TArg1>(arg1);
            if (arg1 is int?)
            {
                this.teamId = (arg1 as int?).Value;
            }
            // The second argument is the list of ids already chosen, for example [3, 7]. Any
            // argument that is not a List<int> gives null, so no tag is preselected. No -1 entry
            // is added in this overload.
            List<int> tagIds = arg2 as List<int>;
            this.DialogService.ShowLoading(null);
            this.Tags = new ObservableCollection<Tag>();
            await this.GetTags();
            if (tagIds != null)
            {
                foreach (int id in tagIds)
                {
                    // Ids missing from the loaded tags are skipped, and a duplicate id just sets
                    // Selected again.
                    Tag tag = (from t in this.Tags
                        where t.Id == id
                        select t).FirstOrDefault();
                    if (tag != null)
                    {
                        tag.Selected = true;
                    }
                }
            }
            this.DialogService.HideLoading();
        }

        private async Task GetTags()
        {
            try
            {
                // On a WebServiceException, Tags keeps its previous value and the message is shown
                // as a toast. Other exceptions propagate to the caller.
                List<Tag> tags = await this.FollowupService.GetHandlingTagsAsync(new int?(this.teamId));
                this.Tags = new ObservableCollection<Tag>(tags);
            }
            catch (WebServiceException ex)
            {
                this.DialogService.Toast(ex.Message, 3, null, MaskType.Black, true);
            }
        }

        /// <summary>
        /// Toggles one tag and keeps the -1 entry exclusive. With Tags [-1 selected, 5, 7],
        /// selecting 5 selects it and clears -1; selecting -1 afterwards clears 5 and 7.
        /// Deselecting a tag changes nothing else, so every tag can end up unselected, and an
        /// unknown id does nothing.
        /// </summary>
        private void ReverseSelect(int tagId)
        {
            Tag select = (from t in this.Tags
                where t.Id == tagId
                select t).FirstOrDefault();
            if (select != null)
            {
                @select.Selected = !@select.Selected;
                if (@select.Id == -1L && @select.Selected)
                {
                    foreach (Tag all in this.Tags)
                    {
                        if (all.Id != -1L)
                        {
                            all.Selected = false;
                        }
                    }
                }
                else
                {
                    // Index 0 is cleared only when it really holds the -1 entry, since Tags loaded
                    // by the two-argument Init has none.
                    if (@select.Id > -1L && @select.Selected && this.Tags[0].Id == -1L)
                    {
                        this.Tags[0].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// The -1 entry is never returned, so a selection of only that entry yields an empty list.
        /// </summary>
        public List<Tag> GetSelectedTags()
        {
            return (from t in this.Tags
                where t.Selected && t.Id != -1L
                select t).ToList<Tag>();
        }

        public ICommand SelectCommand
        {
            get
            {
                if (this.selectCommand == null)
                {
                    this.selectCommand = new Command(delegate (object id)
                    {
                        // The parameter must be a boxed long, or unboxing throws
                        // InvalidCastException. The value is then narrowed to int for
                        // ReverseSelect.
                        long ID = (long)id;
                        this.ReverseSelect((int)ID);
                    }, 1000);
                }
                return this.selectCommand;
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                if (this.saveCommand == null)
                {
                    this.saveCommand = new Command(delegate ()
                    {
                        this.Save();
                    });
                }
                return this.saveCommand;
            }
        }

        public ICommand NewTagCommand
        {
            get
            {
                if (this.newTagCommand == null)
                {
                    this.newTagCommand = new Command(delegate ()
                    {
                        this.NewTag();
                    });
                }
                return this.newTagCommand;
            }
        }

        private async void Save()
        {
            // Receivers of HandlingMessage under the key "TagSelected" get this list, which may be
            // empty (see GetSelectedTags). The page is popped only after the send.
            List<Tag> selectedTags = this.GetSelectedTags();
            this.MessagingService.Send<HandlingMessage, List<Tag>>(HandlingMessage.Instance, "TagSelected", selectedTags);
            await this.NavigationService.PopAsync(true);
        }

        private async void NewTag()
        {
            // Cancelling does nothing. A null or empty reply shows an alert and adds nothing,
            // while whitespace-only text is passed on to the service.
            PromptResult result = await this.DialogService.PromptAsync("新建标签", "确定", "取消", string.Empty, InputType.Default, string.Empty);
            if (result.Ok)
            {
                if (string.IsNullOrEmpty(result.Text))
                {
                    this.DialogService.Alert("标签名称不能为空", "错误", "确定");
                }
                else
                {
                    try
                    {
                        this.DialogService.ShowLoading(null);
                        // The tag returned by the service, not the typed text, is what gets
                        // appended and broadcast as TagMessage "Added".
                        Tag tag = await this.FollowupService.AddHandlingTagAsync(this.teamId, result.Text);
                        this.Tags.Add(tag);
                        this.MessagingService.Send<TagMessage, Tag>(TagMessage.Instance, "Added", tag);
                        this.DialogService.HideLoading();
                    }
                    catch (WebServiceException ex)
                    {
                        // On this path the tag is neither added to Tags nor broadcast.
                        this.DialogService.ShowError(ex.Message, 3);
                    }
                }
            }
        }
    }
}
