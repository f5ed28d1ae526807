/*
 * Edits a case's tags. On the first appearance it loads the team's case tags and merges in the
 * case's own tags, marking those as selected. SelectCommand toggles the Selected flag on a tag.
 * NewTagCommand creates a tag for the case's team and adds it already selected. SaveCommand sends
 * the selected tags for the case, stores the result on Case.Tags, sends "InfoChanged" and pops the
 * page. All three commands read the same Tags collection, which is filled by LoadTags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 患者标签：the team's case tags (TagType.MedicalCase) and the case's own, these selected; new
    /// tags can be added for the team, and saving sets the selected tags on the case.
    /// </summary>
    public class CaseTagsViewModel : BaseViewModel
    {
        private IDoctorFollowupService followupService;

        private Case @case;

        private ObservableCollection<Tag> tags;

        private ICommand selectCommand;

        private ICommand newTagCommand;

        private ICommand saveCommand;

        protected virtual IDoctorFollowupService FollowupService
        {
            get
            {
                // Resolved from the container on first use and then reused.
                if (followupService == null)
                {
                    followupService = ObjectContainer.Resolve<IDoctorFollowupService>();
                }
                return followupService;
            }
        }

        public Case Case
        {
            get
            {
                return this.@case;
            }
            set
            {
                if (this.@case == value)
                {
                    return;
                }
                this.@case = value;
                OnPropertyChanged("Case");
            }
        }

        public ObservableCollection<Tag> Tags
        {
            get
            {
                return this.tags;
            }
            set
            {
                if (this.tags == value)
                {
                    return;
                }
                this.tags = value;
                OnPropertyChanged("Tags");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            Title = "患者标签";
            Case = arg as Case;
            // Tags starts as an empty collection, not null, so the commands' Any and
            // FirstOrDefault calls work even before loading finishes or when Case is null.
            Tags = new ObservableCollection<Tag>();
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Loading happens only once. LoadTags catches its own errors, so HideLoading always
            // runs after it.
            if (IsFirstAppear)
            {
                IsFirstAppear = false;
                DialogService.ShowLoading();
                await LoadTags();
                DialogService.HideLoading();
            }
        }

        private async Task LoadTags()
        {
            // Without a Case, Tags stays empty and the page shows nothing to choose.
            if (Case == null)
            {
                return;
            }
            try
            {
                var list = await FollowupService.GetTagListAsync(Case.TeamId, TagType.MedicalCase);
                // The case's own tags that the team's list lacks (made with team 0 when the
                // patient was entered) are listed too, so saving keeps them.
                if (Case.Tags != null)
                    list.AddRange(Case.Tags.Where(t => list.All(l => l.Id != t.Id)));
                // The case's own tags come selected.
                var selectedIds = Case.Tags == null ? new List<long>() : Case.Tags.Select(t => t.Id).ToList();
                // Example: the team has tags 1 and 2, and the case has tags 2 and 5. The list
                // becomes 1, 2, 5, with 2 and 5 selected and 1 not selected.
                foreach (var tag in list)
                {
                    tag.Selected = selectedIds.Contains(tag.Id);
                }
                // A new collection is assigned, so the Tags property change refreshes the bound
                // list in one step.
                Tags = new ObservableCollection<Tag>(list);
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        /// <summary>
        /// Toggles the tapped tag (the parameter is the Tag or its id).
        /// </summary>
        public ICommand SelectCommand
        {
            get
            {
                return selectCommand ?? (selectCommand = new BaseViewModel.Command(obj =>
                {
                    var tag = obj as Tag;
                    // Only a Tag or a boxed long is handled. Any other parameter type finds no tag
                    // and does nothing.
                    if (tag == null && obj is long)
                    {
                        tag = Tags.FirstOrDefault(t => t.Id == (long)obj);
                    }
                    if (tag != null)
                    {
                        // The flag is set on the Tag object itself, and SaveCommand later reads it
                        // from Tags.
                        tag.Selected = !tag.Selected;
                    }
                }));
            }
        }

        public ICommand NewTagCommand
        {
            get
            {
                return newTagCommand ?? (newTagCommand = new BaseViewModel.Command(async obj =>
                {
                    if (Case == null)
                    {
                        return;
                    }
                    var result = await DialogService.PromptAsync("新建标签", "确定", "取消", string.Empty, InputType.Default, "请输入标签名称");
                    // A cancelled prompt or a blank name ends the command without calling the
                    // service.
                    if (result == null || !result.Ok || string.IsNullOrWhiteSpace(result.Text))
                    {
                        return;
                    }
                    var name = result.Text.Trim();
                    // The duplicate check compares names with ==, which is exact and
                    // case-sensitive. "Tag" and "tag" therefore count as different.
                    if (Tags.Any(t => t.Name == name))
                    {
                        DialogService.Toast("标签已存在");
                        return;
                    }
                    try
                    {
                        DialogService.ShowLoading();
                        // The new tag is added for the case's team and marked as selected. The
                        // case itself gets it only when SaveCommand runs.
                        var tag = await FollowupService.AddTagAsync((int)TagType.MedicalCase, (int)Case.TeamId, name);
                        tag.Selected = true;
                        Tags.Add(tag);
                        // HideLoading comes after Tags.Add, so the indicator covers the whole
                        // step. The catch block repeats it if the call fails.
                        DialogService.HideLoading();
                    }
                    catch (Exception ex)
                    {
                        DialogService.HideLoading();
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new BaseViewModel.Command(async obj =>
                {
                    if (Case == null)
                    {
                        return;
                    }
                    try
                    {
                        DialogService.ShowLoading();
                        // All selected tags are sent, including ones created or merged in during
                        // this visit.
                        var selected = Tags.Where(t => t.Selected).ToList();
                        var res = await FollowupService.SetCaseTagsAsync(Case.Id, selected);
                        // The tag list returned by the service is stored when present. Otherwise
                        // the local selection is kept on the case.
                        Case.Tags = res != null && res.Tags != null ? res.Tags : selected;
                        DialogService.HideLoading();
                        // Sent before the page is popped, so listeners of "InfoChanged" see the
                        // updated Case.Tags.
                        MessagingService.Send(CaseMessage.Instance, "InfoChanged");
                        await NavigationService.PopAsync();
                    }
                    catch (Exception ex)
                    {
                        // Runs when the save call fails. The page stays open, so the selection can
                        // be saved again.
                        DialogService.HideLoading();
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }
    }
}
