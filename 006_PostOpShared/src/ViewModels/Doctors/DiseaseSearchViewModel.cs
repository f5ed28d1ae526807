/*
 * Backs a search screen that filters a list of base-data entries by title and returns a choice to
 * the screen that opened it, either an existing entry or a name the user typed. Init reads the
 * entries, category, template code and team id from a DiseaseMessage.InitArg and picks the
 * search-box prompt. SearchCommand fills SearchResults from dataList. SelectItemCommand and
 * AddCommand each reset SelectedItems to a single entry and then run OkCommand, whose Selected
 * method sends a DiseaseMessage.SelectedMessage and navigates back. selectedCodeList and
 * SelectedItems are updated together by SelectItem and RemoveItem, and SourceRefresh lets
 * listeners redraw after the selection changes.
 */
namespace PostOp.Shared.ViewModels.Doctors
{
    using Messages;
    using Services;
    using Mirolor.XCore;
    using Mirolor.XCore.Mvvm;
    using Shared.Models;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;

    public class DiseaseSearchViewModel : BaseViewModel
    {
        private IDoctorFollowupService3 followupService;
        private List<BaseData> dataList;
        private int teamId;
        /// <summary>
        /// Set by ConvertData to the Level of the entry whose code sorts first; it is passed on as
        /// the root level when that entry's children are converted.
        /// </summary>
        private int rootLevel;
        private string itemCategory;
        private string templateCode;
        private string searchTitle;

        public DiseaseSearchViewModel()
        {
            this.Title = "搜索";
            this.Datas = new ObservableCollection<BaseDataModel>();
            this.SelectedItems = new ObservableCollection<BaseDataDisplay>();
            // Starts true because no search has run yet to set SearchResults.
            this.HasResults = true;
        }

        /// <summary>
        /// Returns the injected field when it is set; otherwise it asks ObjectContainer on every
        /// access, since the resolved service is not stored.
        /// </summary>
        protected virtual IDoctorFollowupService3 FollowupService
        {
            get
            {
                return this.followupService ?? ObjectContainer.Resolve<IDoctorFollowupService3>();
            }
        }

        /// <summary>
        /// Any argument that is not a DiseaseMessage.InitArg leaves the view model's state as the
        /// constructor set it. Exceptions are caught and shown as an error dialog with their
        /// message.
        /// </summary>
        public override async void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            try
            {
                var initArg = arg as DiseaseMessage.InitArg;
                if (initArg != null)
                {
                    this.dataList = initArg.BaseDatas;
                    this.itemCategory = initArg.ItemCategory;
                    this.searchTitle = initArg.Title;
                    this.templateCode = initArg.TemplateCode;
                    this.teamId = initArg.TeamId;

                    // The match is a case-insensitive substring test, so "mainDisease" gets the
                    // diagnosis prompt. A category containing neither word leaves Placeholder
                    // unset. A null category throws here, and the general catch shows that error.
                    if (this.itemCategory.ToLower().Contains("disease"))
                    {
                        this.Placeholder = "请输入您需要搜索的诊断";
                    }
                    else if (this.itemCategory.ToLower().Contains("treatment"))
                    {
                        this.Placeholder = "请输入您需要搜索的治疗方式";
                    }
                }
            }
            catch (WebServiceException we)
            {
                this.DialogService.ShowError(we.Message, 3);
            }
            catch (Exception e)
            {
                this.DialogService.ShowError(e.Message, 3);
            }
        }

        #region Properties

        /// <summary>
        /// 已选择的项目
        /// </summary>
        /// <value>
        /// The selected items.
        /// </value>
        public ObservableCollection<BaseDataDisplay> SelectedItems
        {
            get
            {
                return this.selectedItems;
            }

            set
            {
                if (this.selectedItems == value)
                {
                    return;
                }

                this.selectedItems = value;
                // Replacing the collection also raises change notices for the two commands that
                // read it, so bindings fetch those commands again.
                this.OnPropertyChanged("OkCommand");
                this.OnPropertyChanged("SelectItemCommand");
                this.OnPropertyChanged("SelectedItems");
            }
        }

        private ObservableCollection<BaseDataDisplay> selectedItems;
        /// <summary>
        /// Holds the codes picked through SelectItem, which Selected joins with commas. It is kept
        /// apart from SelectedItems because custom entries there have an empty Code, and a code can
        /// be recorded here without a display entry.
        /// </summary>
        private List<string> selectedCodeList = new List<string>();
        private ObservableCollection<BaseDataModel> datas;

        /// <summary>
        /// 全部选项
        /// </summary>
        /// <value>
        /// The datas.
        /// </value>
        public ObservableCollection<BaseDataModel> Datas
        {
            get
            {
                return this.datas;
            }

            set
            {
                if (this.datas == value)
                {
                    return;
                }

                this.datas = value;
                this.OnPropertyChanged("Datas");
            }
        }

        private string customName;

        /// <summary>
        /// 自定义选项名称
        /// </summary>
        /// <value>
        /// The name of the custom.
        /// </value>
        public string CustomName
        {
            get
            {
                return this.customName;
            }

            set
            {
                if (string.Equals(this.customName, value))
                {
                    return;
                }

                this.customName = value;
                // Raises SearchCommand as well, so a view bound to the command can re-evaluate it
                // whenever the typed text changes.
                this.OnPropertyChanged("SearchCommand");
                this.OnPropertyChanged("CustomName");
            }
        }

        private bool hasResults;

        /// <summary>
        /// 是否有结果
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has results; otherwise, <c>false</c>.
        /// </value>
        public bool HasResults
        {
            get
            {
                return this.hasResults;
            }

            set
            {
                if (this.hasResults == value)
                {
                    return;
                }

                this.hasResults = value;
                this.OnPropertyChanged("HasResults");
            }
        }

        private bool enableSearch;

        /// <summary>
        /// 是否允许搜索
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable search]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableSearch
        {
            get
            {
                return this.enableSearch;
            }

            set
            {
                if (this.enableSearch == value)
                {
                    return;
                }

                this.enableSearch = value;
                // A change here also raises SearchCommand, because SearchCommand reads
                // EnableSearch to decide whether to offer the typed keyword itself.
                this.OnPropertyChanged("SearchCommand");
                this.OnPropertyChanged("EnableSearch");
            }
        }

        private List<BaseDataDisplay> searchResults;

        /// <summary>
        /// 查询结果
        /// </summary>
        /// <value>
        /// The search results.
        /// </value>
        public List<BaseDataDisplay> SearchResults
        {
            get
            {
                return this.searchResults;
            }

            set
            {
                if (this.searchResults == value)
                {
                    return;
                }

                this.searchResults = value;
                this.OnPropertyChanged("SearchResults");
                // Derived on every assignment: a null or empty list gives false and any entry
                // gives true. SearchCommand uses this by assigning an empty list first.
                this.HasResults = this.searchResults != null && this.searchResults.Count > 0;
            }
        }

        private string placeholder;

        /// <summary>
        /// 搜索框提示文字
        /// </summary>
        /// <value>
        /// The placeholder.
        /// </value>
        public string Placeholder
        {
            get
            {
                return this.placeholder;
            }

            set
            {
                if (string.Equals(this.placeholder, value))
                {
                    return;
                }

                this.placeholder = value;
                this.OnPropertyChanged("Placeholder");
            }
        }

        private bool isHintViewVisible;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is hint view visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is hint view visible; otherwise, <c>false</c>.
        /// </value>
        public bool IsHintViewVisible
        {
            get
            {
                return this.isHintViewVisible;
            }

            set
            {
                if (this.isHintViewVisible == value)
                {
                    return;
                }

                this.isHintViewVisible = value;
                this.OnPropertyChanged("IsHintViewVisible");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Expands the given codes to include their ancestors, then takes the entry with the lowest
        /// code as the root and converts its Items. The results are appended to Datas without
        /// clearing it. With an empty dataList, nothing is added.
        /// </summary>
        private void ConvertData(List<string> codes)
        {
            var allCodes = this.AllCodes(codes);
            var rootData = this.dataList.OrderBy(d => d.Code).FirstOrDefault();
            if (rootData == null)
            {
                return;
            }

            this.rootLevel = rootData.Level;
            var datas = BaseDataModel.Convert(rootData.Items, rootData, allCodes, this.rootLevel);
            foreach (var data in datas)
            {
                this.Datas.Add(data);
            }
        }

        /// <summary>
        /// Treats each code as two characters per level and adds the code plus every prefix
        /// shortened two characters at a time, skipping duplicates. For example, ["010203", "0104"]
        /// gives ["010203", "0102", "01", "0104"]. For an odd length such as "01020", the result is
        /// "01020" and "010" and stops before the one-character "0". Codes shorter than two
        /// characters add nothing, and a null or empty input returns an empty list.
        /// </summary>
        private List<string> AllCodes(List<string> codes)
        {
            List<string> all = new List<string>();
            if (codes == null || codes.Count == 0)
            {
                return all;
            }

            foreach (var code in codes)
            {
                var left = code;
                while (left.Length >= 2)
                {
                    if (!all.Contains(left))
                    {
                        all.Add(left);
                    }

                    if (left.Length <= 2)
                    {
                        break;
                    }

                    left = left.Substring(0, left.Length - 2);
                }
            }

            return all;
        }

        private void SelectItem(string code)
        {
            // The code is recorded even when no dataList entry has it, as with the
            // "$code:"-prefixed entry built by SearchCommand.
            if (!selectedCodeList.Contains(code))
            {
                selectedCodeList.Add(code);
            }

            var first = this.SelectedItems.FirstOrDefault(i => i.Code == code);
            if (first == null)
            {
                // A display entry is added only when dataList has a matching code and
                // SelectedItems does not already hold it, so repeat calls never duplicate an
                // entry.
                var first1 = this.dataList.FirstOrDefault(d => d.Code == code);
                if (first1 != null)
                {
                    var first2 = new BaseDataDisplay
                                     {
                                         Code = code,
                                         Display = first1.Display
                                     };
                    this.SelectedItems.Add(first2);
                }
            }
        }

        /// <summary>
        /// Undoes SelectItem. If the code was recorded, the matching Datas entry is unmarked and
        /// SourceRefresh is raised so views redraw it. The display entry is removed whether or not
        /// the code was recorded.
        /// </summary>
        private void RemoveItem(string code)
        {
            if (selectedCodeList.Contains(code))
            {
                selectedCodeList.Remove(code);
                var first3 = this.Datas.FirstOrDefault(d => d.Code == code);
                if (first3 != null)
                {
                    first3.Chosen = false;

                    if (this.SourceRefresh != null)
                    {
                        this.SourceRefresh(this, new EventArgs());
                    }
                }
            }

            var first = this.SelectedItems.FirstOrDefault(i => i.Code == code);
            if (first != null)
            {
                this.SelectedItems.Remove(first);
            }
        }

        private void Selected()
        {
            if (this.SelectedItems == null || this.SelectedItems.Count <= 0)
            {
                this.DialogService.Alert("请至少选择一项", "错误", "确定");
            }

            // Entries with a null or empty Code come from AddCommand. They are joined into
            // CustomNames with commas, each through its ToString.
            var customs = this.SelectedItems.Where(i => string.IsNullOrEmpty(i.Code)).ToList();
            // SelectedCodes is the recorded codes joined with commas, for example ["0101", "0203"]
            // becomes "0101,0203". The full dataList travels with the message.
            var selectMessage = new DiseaseMessage.SelectedMessage { ItemCategory = this.itemCategory, SelectedCodes = string.Join(",", this.selectedCodeList), CustomNames = string.Join(",", customs), TemplateCode = this.templateCode, BaseDataList = this.dataList };
            // This is an exact, case-sensitive comparison, unlike the substring test in Init. Only
            // "mainDisease" sends "Selected" and pops back to PatientMoreInfoEditingViewModel;
            // every other category sends "SearchResultSelected" and pops one page.
            if (this.itemCategory == "mainDisease")
            {
                this.MessagingService.Send(DiseaseMessage.Instance, "Selected", selectMessage);
                this.NavigationService.PopToAsync<PatientMoreInfoEditingViewModel>(true);
            }
            else
            {
                this.MessagingService.Send(DiseaseMessage.Instance, "SearchResultSelected", selectMessage);
                this.NavigationService.PopAsync(true);
            }
        }

        #endregion

        #region Commands

        private ICommand addCommand;

        /// <summary>
        /// Gets the add command.
        /// </summary>
        /// <value>
        /// The add command.
        /// </value>
        public ICommand AddCommand
        {
            get
            {
                // The prompt opens with CustomName as its initial text. Cancel or blank input
                // changes nothing. Otherwise SelectedItems is replaced by one entry with an empty
                // Code, which Selected treats as custom, and the selection is submitted at once.
                return this.addCommand ?? (this.addCommand = new Command(
                    async () =>
                    {
                        var r = await DialogService.PromptAsync("新加项名称", "确定", "取消", this.CustomName);
                        if (r.Ok && !string.IsNullOrWhiteSpace(r.Text))
                        {
                            this.SelectedItems.Clear();
                            this.SelectedItems.Add(new BaseDataDisplay { Code = string.Empty, Display = r.Text });
                            this.OkCommand.Execute(null);
                        }
                    }));
            }
        }

        private ICommand okCommand;

        /// <summary>
        /// Gets the ok command.
        /// </summary>
        /// <value>
        /// The ok command.
        /// </value>
        public ICommand OkCommand
        {
            get
            {
                // Created on first access and cached, like the other commands.
                return this.okCommand ?? (this.okCommand = new Command(this.Selected));
            }
        }

        private ICommand searchCommand;

        /// <summary>
        /// Gets the search command.
        /// </summary>
        /// <value>
        /// The search command.
        /// </value>
        public ICommand SearchCommand
        {
            get
            {
                return this.searchCommand ?? (this.searchCommand = new Command(
                    t =>
                    {
                        // Resetting first clears any earlier results and sets HasResults to false,
                        // which is what remains when the keyword is empty.
                        this.SearchResults = new List<BaseDataDisplay>();
                        var keyword = (this.CustomName ?? string.Empty).Trim();
                        if (string.IsNullOrEmpty(keyword))
                        {
                            return;
                        }

                        // Only leaf entries are matched: HasItems null or false, and a title
                        // containing the keyword case-insensitively. For example, "Flu" matches a
                        // title "influenza".
                        var results = this.dataList.Where(d => d.Title != null && d.Title.ToLower().Contains(keyword.ToLower()) && (!d.HasItems.HasValue || d.HasItems == false)).ToList();

                        // Looks for an exact case-insensitive title match across all entries,
                        // including entries that have children. Such a match suppresses the
                        // typed-keyword entry below.
                        var first1 = this.dataList.FirstOrDefault(d => d.Title != null && d.Title.ToLower() == keyword.ToLower());
                        var searchList = new List<BaseDataDisplay>();
                        var searchItem = new BaseDataDisplay
                        {
                            Display = keyword,
                            Code = "$code:" + keyword
                        };

                        // With EnableSearch on and no exact title match, the keyword itself is
                        // listed first. For example, typing "abc" adds Display "abc" with Code
                        // "$code:abc" ahead of the title matches.
                        if (this.EnableSearch && first1 == null)
                        {
                            searchList.Add(searchItem);
                        }

                        foreach (var result in results)
                        {
                            searchItem = new BaseDataDisplay
                            {
                                Display = result.Display,
                                Code = result.Code
                            };

                            searchList.Add(searchItem);
                        }

                        // Assigning the new list raises SearchResults and updates HasResults from
                        // its count.
                        this.SearchResults = searchList;
                    }));
            }
        }

        private ICommand selectItemCommand;

        /// <summary>
        /// Gets the select item command.
        /// </summary>
        /// <value>
        /// The select item command.
        /// </value>
        public ICommand SelectItemCommand
        {
            get
            {
                return this.selectItemCommand ?? (this.selectItemCommand = new Command(
                    c =>
                    {
                        // The parameter is expected to be the tapped BaseDataDisplay, and its Code
                        // drives the selection.
                        var selectedItem = c as BaseDataDisplay;
                        var code = selectedItem.Code;
                        // Clearing first leaves SelectedItems holding at most the tapped entry
                        // when OkCommand runs.
                        this.SelectedItems.Clear();
                        this.SelectItem(code);
                        if (this.SourceRefresh != null)
                        {
                            // Raised here with null arguments, whereas RemoveItem passes a new
                            // EventArgs.
                            this.SourceRefresh(this, null);
                        }

                        this.OkCommand.Execute(null);
                    }));
            }
        }

        #endregion

        /// <summary>
        /// A public delegate field rather than an event. It is raised after a selection is added or
        /// removed so a bound view can refresh its items.
        /// </summary>
        public EventHandler SourceRefresh;
    }
}
