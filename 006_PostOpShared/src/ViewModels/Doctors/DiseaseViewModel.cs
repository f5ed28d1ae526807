/*
 * Drives a page for picking items from a tree of coded entries, such as A.B.C, grouped under
 * templates fetched from the followup service. Init takes the flat entry list and the items
 * already chosen. OnViewAppearing loads the template lists once, and each change of TemplateCode
 * refetches the tree and rebuilds the rows. Datas holds the visible rows as a flattened tree:
 * ExpandCommand inserts or removes child rows, and AccessoryCommand picks a leaf and then finishes
 * through OkCommand. SelectItem and RemoveItem keep selectedCodeList and SelectedItems in step,
 * and Selected sends the result by message and pops the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore;
using PostOp.Shared.Models;
using PostOp.Shared.Messages;
using System.Collections.ObjectModel;
using Mirolor.XCore.Services;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class DiseaseViewModel : BaseViewModel
    {
        IDoctorFollowupService followupService;

        /// <summary>
        /// When the field is null, the service is resolved from ObjectContainer on every access.
        /// Being virtual, a subclass can return a different implementation.
        /// </summary>
        protected virtual IDoctorFollowupService FollowupService
        {
            get
            {
                return followupService ?? ObjectContainer.Resolve<IDoctorFollowupService>();
            }
        }

        /// <summary>
        /// Flat list of every entry in the current tree. Rows are matched to entries by comparing a
        /// row's Code with an entry's Id, and parent lookups strip the last dotted segment. The
        /// list is replaced whenever a template's data is fetched.
        /// </summary>
        List<BaseData> dataList;
        string itemCategory;
        /// <summary>
        /// Codes chosen so far. It can hold a code that has no row in SelectedItems, when
        /// SelectItem does not find the code in dataList. Selected also appends typed-in names to
        /// it.
        /// </summary>
        List<string> selectedCodeList = new List<string>();
        int teamId;
        /// <summary>
        /// Level of the root entry found by ConvertData. It is passed to every
        /// BaseDataModel.Convert call, including the later ones in ExpandCommand.
        /// </summary>
        int rootLevel;

        public DiseaseViewModel()
        {
            Datas = new ObservableCollection<BaseDataModel>();

            EnableCustom = false;

            Templates = new ObservableCollection<Template>();
            MoreTemplates = new ObservableCollection<Template>();
            SelectedItems = new ObservableCollection<BaseDataDisplay>();
        }

        /// <summary>
        /// Does nothing unless arg is a DiseaseMessage.InitArg. The tree is built here from the
        /// passed BaseDatas, before any template fetch.
        /// </summary>
        public override async void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            try
            {
                var a = arg as DiseaseMessage.InitArg;
                if (a != null)
                {
                    EnableCustom = false;
                    EnableSearch = false;
                    Title = a.Title;
                    itemCategory = a.ItemCategory;
                    dataList = a.BaseDatas;

                    teamId = a.TeamId;

                    // Written to the backing field rather than through TemplateCode, so setting it
                    // here does not start a reload through SelectTemplate.
                    templateCode = a.TemplateCode;

                    // A null SelectedList is replaced on the arg itself, so the two Select
                    // projections below cannot throw.
                    if (a.SelectedList == null)
                        a.SelectedList = new List<BaseDataDisplay>();

                    selectedCodeList = a.SelectedList.Select(d => d.Code).ToList();

                    SelectedItems = new ObservableCollection<BaseDataDisplay>(a.SelectedList);
                    // ConvertData only appends rows, so the existing rows are cleared first.
                    Datas.Clear();
                    ConvertData(a.SelectedList.Select(d => d.Code).ToList());
                }
            }
            catch (WebServiceException ex)
            {
                DialogService.ShowError(ex.Message);
            }
            catch (Exception ex)
            {
                DialogService.ShowError(ex.Message);
            }
        }

        ObservableCollection<BaseDataDisplay> selectedItems;
        /// <summary>
        /// Along with its own name, the setter raises notices for the commands whose bindings
        /// depend on this collection.
        /// </summary>
        public ObservableCollection<BaseDataDisplay> SelectedItems
        {
            get { return selectedItems; }
            set
            {
                if (selectedItems == value) return;
                selectedItems = value;
                OnPropertyChanged("DeleteSelectedItemCommand");
                OnPropertyChanged("AccessoryCommand");
                OnPropertyChanged("SelectedItems");
            }
        }

        ObservableCollection<BaseDataModel> datas;
        public ObservableCollection<BaseDataModel> Datas
        {
            get { return datas; }
            set
            {
                if (datas == value) return;
                datas = value;
                OnPropertyChanged("DeleteSelectedItemCommand");
                OnPropertyChanged("ExpandCommand");
                OnPropertyChanged("AccessoryCommand");
                OnPropertyChanged("Datas");
            }
        }

        ObservableCollection<Template> templates;
        public ObservableCollection<Template> Templates
        {
            get { return templates; }
            set
            {
                if (templates == value) return;
                templates = value;
                OnPropertyChanged("SelectMoreTemplateCommand");
                OnPropertyChanged("Templates");
            }
        }

        ObservableCollection<Template> moreTemplates;
        public ObservableCollection<Template> MoreTemplates
        {
            get { return moreTemplates; }
            set
            {
                if (moreTemplates == value) return;
                moreTemplates = value;
                OnPropertyChanged("SelectMoreTemplateCommand");
                OnPropertyChanged("MoreTemplates");
            }
        }

        string templateCode;
        public string TemplateCode
        {
            get { return templateCode; }
            set
            {
                // The comparison ignores case, so a code differing only in case counts as
                // unchanged and does not trigger a reload.
                if (string.Equals(templateCode, value, StringComparison.OrdinalIgnoreCase)) return;
                templateCode = value;
                OnPropertyChanged("TemplateCode");
                // Every real change refetches the tree for the new code.
                SelectTemplate();
            }
        }

        string customName;
        public string CustomName
        {
            get { return customName; }
            set
            {
                if (string.Equals(customName, value, StringComparison.OrdinalIgnoreCase)) return;
                customName = value;
                // Raising SearchCommand lets bindings that depend on the typed text refresh.
                OnPropertyChanged("SearchCommand");
                OnPropertyChanged("CustomName");
            }
        }

        bool hasResults;
        public bool HasResults
        {
            get { return hasResults; }
            set
            {
                if (hasResults == value) return;
                hasResults = value;
                OnPropertyChanged("HasResults");
            }
        }
        bool enableCustom;
        public bool EnableCustom
        {
            get { return enableCustom; }
            set
            {
                if (enableCustom == value) return;
                enableCustom = value;
                OnPropertyChanged("EnableCustom");
            }
        }
        bool enableSearch;
        public bool EnableSearch
        {
            get { return enableSearch; }
            set
            {
                if (enableSearch == value) return;
                enableSearch = value;
                OnPropertyChanged("SearchCommand");
                OnPropertyChanged("EnableSearch");
            }
        }

        List<BaseDataDisplay> searchResults;
        public List<BaseDataDisplay> SearchResults
        {
            get { return searchResults; }
            set
            {
                if (searchResults == value) return;
                searchResults = value;
                OnPropertyChanged("SearchResults");
                // HasResults follows the list: a null or empty list gives false.
                HasResults = searchResults != null && searchResults.Count > 0;
            }
        }

        /// <summary>
        /// The templates are loaded once, for the segments the page shows.
        /// </summary>
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Templates are fetched only on the first appearance of this instance; later
            // appearances skip the fetch.
            if (!IsFirstAppear)
                return;
            IsFirstAppear = false;
            try
            {
                await GetTemplates();
                // Notifies bindings of the code set in Init once the template lists exist. The
                // setter is not called, so no reload happens.
                OnPropertyChanged("TemplateCode");
            }
            catch (Exception ex)
            {
                // GetTemplates may throw after ShowLoading and before HideLoading, so the
                // indicator is hidden here.
                DialogService.HideLoading();
                DialogService.Toast(ex.Message);
            }
        }

        /// <summary>
        /// An empty code shows a toast and returns an empty list. A known template marked invalid
        /// returns an empty list without fetching. A code found in neither template list is still
        /// fetched. The response's AllChildren becomes the flat list.
        /// </summary>
        protected virtual async Task<List<BaseData>> GetDiseases()
        {
            if (string.IsNullOrEmpty(TemplateCode))
            {
                DialogService.Toast("系统中没有诊断信息", 3, null, MaskType.Black, true);
                return new List<BaseData>();
            }

            var template = GetTemplateByCode(TemplateCode);
            if (template != null && !template.IsValid)
                return new List<BaseData>();

            DialogService.ShowLoading("正在获取诊断");
            var data = await FollowupService.GetDiseaseAsync(TemplateCode);
            DialogService.HideLoading();
            return data.AllChildren;
        }

        /// <summary>
        /// Searches Templates first, then MoreTemplates. Codes must match exactly here, unlike the
        /// case-insensitive check in the TemplateCode setter.
        /// </summary>
        protected virtual Template GetTemplateByCode(string searchCode)
        {
            Template template = null;
            if (Templates != null)
                template = Templates.FirstOrDefault(p => p.Code == searchCode);
            if (template == null && MoreTemplates != null)
                template = MoreTemplates.FirstOrDefault(p => p.Code == searchCode);

            return template;
        }

        /// <summary>
        /// Null lists in the response are replaced with empty ones before wrapping. The old
        /// collections are replaced outright, so their setters raise change notices.
        /// </summary>
        protected virtual async Task GetTemplates()
        {
            DialogService.ShowLoading("正在获取数据");
            var templatesForSelect = await FollowupService.GetTemplatesAsync();

            if (templatesForSelect.Templates == null)
                templatesForSelect.Templates = new List<Template>();
            if (templatesForSelect.MoreTemplates == null)
                templatesForSelect.MoreTemplates = new List<Template>();

            Templates = new ObservableCollection<Template>(templatesForSelect.Templates);
            MoreTemplates = new ObservableCollection<Template>(templatesForSelect.MoreTemplates);
            DialogService.HideLoading();
        }

        void ConvertData(List<string> codes)
        {
            // Each code is expanded to itself and all of its ancestors before the rows are built.
            var allCodes = AllCodes(codes);

            // The root is the entry whose Id sorts first. An empty dataList leaves Datas
            // unchanged.
            var diseaseSetDefinition = dataList.OrderBy(d => d.Id).FirstOrDefault();
            if (diseaseSetDefinition == null)
                return;
            rootLevel = diseaseSetDefinition.Level;

            // Rows are built from the root's Items and appended to Datas in the order Convert
            // returns them.
            var diseaseItems = BaseDataModel.Convert(diseaseSetDefinition.Items, diseaseSetDefinition,
                                                        allCodes, rootLevel);
            foreach (var item in diseaseItems)
            {
                Datas.Add(item);
            }
        }

        /// <summary>
        /// Collects every prefix of each dotted code, in first-seen order and without duplicates.
        /// For example, A.B.C gives A, A.B, A.B.C, and a following A.B.D adds only A.B.D. Empty
        /// segments are dropped, so A..B gives A and A.B. A null or empty input gives an empty
        /// list.
        /// </summary>
        List<string> AllCodes(List<string> codes)
        {
            var list = new List<string>();

            if (codes == null || codes.Count == 0)
                return list;

            foreach (var code in codes)
            {
                var parts = code.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                var c = string.Empty;
                for (int i = 0; i < parts.Length; i++)
                {
                    if (string.IsNullOrEmpty(c))
                        c = parts[i];
                    else
                        c = c + "." + parts[i];
                    if (!list.Contains(c))
                        list.Add(c);
                }
            }

            return list;
        }

        /// <summary>
        /// The code is recorded even when no entry has that Id. A display row is added only if the
        /// entry is found, and it takes its text from the entry's Display.
        /// </summary>
        void SelectItem(string code)
        {
            if (!selectedCodeList.Contains(code))
                selectedCodeList.Add(code);

            var display = SelectedItems.FirstOrDefault(i => i.Code == code);
            if (display == null)
            {
                var data = dataList.FirstOrDefault(d => d.Id == code);
                if (data != null)
                {
                    SelectedItems.Add(new BaseDataDisplay { Code = code, Display = data.Display });
                }

            }
        }

        /// <summary>
        /// A row's Chosen flag is cleared, and SourceRefresh raised, only when the code was in
        /// selectedCodeList and a row with that code is shown. The display row is removed either
        /// way.
        /// </summary>
        void RemoveItem(string code)
        {
            if (selectedCodeList.Contains(code))
            {
                selectedCodeList.Remove(code);
                var model = Datas.FirstOrDefault(d => d.Code == code);
                if (model != null)
                {
                    model.Chosen = false;
                    if (SourceRefresh != null)
                        SourceRefresh(this, new EventArgs());
                }
            }

            var item = SelectedItems.FirstOrDefault(i => i.Code == code);
            if (item != null)
                SelectedItems.Remove(item);
        }

        /// <summary>
        /// Drops the last dotted segment: A.B.C gives A.B. A code with no dot gives an empty
        /// string.
        /// </summary>
        string GetParentCode(string code)
        {
            string parentCode = string.Empty;
            var index = code.LastIndexOf(".");
            if (index >= 0)
            {
                parentCode = code.Substring(0, index);
            }
            return parentCode;
        }

        /// <summary>
        /// Refetches the tree and rebuilds the rows from the codes in SelectedItems, so those
        /// choices stay marked after a template switch. Only WebServiceException is handled here.
        /// </summary>
        async void SelectTemplate()
        {
            try
            {
                dataList = await GetDiseases();
                Datas.Clear();
                ConvertData(SelectedItems.Select(d => d.Code).ToList());
            }
            catch (WebServiceException ex)
            {
                DialogService.ShowError(ex.Message);
            }
        }

        async void SelectedResult(object code)
        {
            selectedCodeList.Clear();
            selectedCodeList.Add(code as string);

            Selected();
        }
        /// <summary>
        /// Sends the comma-joined codes, the template code and the current entry list, then pops
        /// the page. For example, a chosen A.B plus a typed-in X is sent as A.B,X.
        /// </summary>
        void Selected()
        {
            // A name typed in (新建) goes back as its own code, which the list does not hold.
            selectedCodeList.AddRange(SelectedItems.Where(i => string.IsNullOrEmpty(i.Code)).Select(i => i.Display));
            MessagingService.Send(DiseaseMessage.Instance, "Selected",
                new DiseaseMessage.SelectedMessage
                {
                    ItemTitle = Title,
                    SelectedCodes = string.Join(",", selectedCodeList),
                    TemplateCode = TemplateCode,
                    BaseDataList = dataList
                });

            NavigationService.PopAsync(true);
        }

        /// <summary>
        /// Results from the search page arrive through this message type. A value containing a
        /// comma is ignored; any other value is added as one code.
        /// </summary>
        void SearchResultDiseaseSelected(DiseaseMessage msg, DiseaseMessage.SelectedMessage codes)
        {
            var list = codes.SelectedCodes;
            if (list != null && list.Contains(","))
                return;

            SelectItem(list);
        }

        public override void OnPushed()
        {
            base.OnPushed();
            // The subscription lasts only while the page is on the stack; OnPoped removes it.
            MessagingService.Subscribe<DiseaseMessage, DiseaseMessage.SelectedMessage>(this, "SearchResultSelected", SearchResultDiseaseSelected);
        }

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<DiseaseMessage, DiseaseMessage.SelectedMessage>(this, "SearchResultSelected");
        }

        #region 命令
        ICommand selectTemplateCommand;
        public ICommand SelectTemplateCommand
        {
            get
            {
                if (selectTemplateCommand == null)
                {
                    // Selecting a template goes through the TemplateCode setter, so it triggers a
                    // reload unless the code is unchanged.
                    selectTemplateCommand = new Command(c =>
                    {
                        var template = c as Template;
                        var code = template.Code;
                        TemplateCode = code;
                    }, 1000);
                }
                return selectTemplateCommand;
            }
        }

        ICommand selectMoreTemplateCommand;
        public ICommand SelectMoreTemplateCommand
        {
            get
            {
                if (selectMoreTemplateCommand == null)
                {
                    // Moves the tapped template from MoreTemplates into Templates and then selects
                    // it. If the template is not in MoreTemplates, nothing happens.
                    selectMoreTemplateCommand = new Command(c =>
                    {
                        var template = c as Template;
                        var code = template.Code;
                        var item = MoreTemplates.FirstOrDefault(t => t.Code == code);
                        if (item != null)
                        {
                            MoreTemplates.Remove(item);
                            Templates.Add(item);
                            TemplateCode = code;
                        }
                    }, 1000);
                }
                return selectMoreTemplateCommand;
            }
        }

        ICommand addCommand;
        public ICommand AddCommand
        {
            get
            {
                if (addCommand == null)
                {
                    // Blank or cancelled input adds nothing. Typed names get an empty Code, and
                    // Selected later sends their text as the code.
                    addCommand = new Command(async () =>
                    {
                        var result = await DialogService.PromptAsync("新加项名称");
                        if (result.Ok && !string.IsNullOrWhiteSpace(result.Text))
                        {
                            SelectedItems.Add(new BaseDataDisplay
                            {
                                Code = string.Empty,
                                Display = result.Text,
                            });
                        }
                    });
                }
                return addCommand;
            }
        }

        ICommand deleteSelectedItemCommand;
        public ICommand DeleteSelectedItemCommand
        {
            get
            {
                if (deleteSelectedItemCommand == null)
                {
                    // Removes both the chosen code and its display row through RemoveItem.
                    deleteSelectedItemCommand = new Command(c =>
                    {
                        var model = c as BaseDataDisplay;
                        var code = model.Code;
                        RemoveItem(code);
                    }, 1000);
                }
                return deleteSelectedItemCommand;
            }
        }

        ICommand okCommand;
        public ICommand OkCommand
        {
            get
            {
                return okCommand ?? (okCommand = new Command(Selected));
            }
        }

        ICommand expandCommand;
        public ICommand ExpandCommand
        {
            get
            {
                // Leaf rows are ignored. On a non-leaf row, Chosen marks the row as expanded, and
                // the tap toggles between expanding and collapsing it.
                return expandCommand ?? (expandCommand = new Command(m =>
                {
                    var model = m as BaseDataModel;
                    if (!model.IsLeaf)
                    {
                        if (model.Chosen)
                        {
                            // Collapsing happens only if some row's code starts with this node's
                            // code. Datas is then rebuilt without those rows and sorted by Code,
                            // which puts the rows back in dotted order, such as A, A.B, B.
                            var childNode = Datas.FirstOrDefault(d => d.Code != null
                                                        && d.Code.StartsWith(model.Code) && d.Code != model.Code);
                            if (childNode != null)
                            {
                                var list = Datas.ToList();
                                var parentNodeWithChildren = list.Where(d => (d.Code != null
                                    && !d.Code.StartsWith(model.Code)) || d.Code == model.Code);
                                var templist = parentNodeWithChildren.OrderBy(d => d.Code).ToList();
                                Datas.Clear();
                                foreach (var item in templist)
                                {
                                    Datas.Add(item);
                                }

                                if (SourceRefresh != null)
                                    SourceRefresh(this, null);
                            }
                        }
                        else
                        {
                            var data = dataList.FirstOrDefault(d => d.Id == model.Code);
                            if (data != null)
                            {
                                // Children are inserted directly after the node, in Convert's
                                // order. They are marked from selectedCodeList itself, not from
                                // its expanded ancestor list.
                                var children = BaseDataModel.Convert(data.Items, data, selectedCodeList, rootLevel);

                                var index = Datas.IndexOf(model) + 1;
                                foreach (var item in children)
                                {
                                    Datas.Insert(index, item);
                                    index++;
                                }
                            }
                        }
                        model.Chosen = !model.Chosen;

                        if (SourceRefresh != null)
                            SourceRefresh(this, null);
                    }
                }, 1000));
            }
        }

        ICommand accessoryCommand;
        public ICommand AccessoryCommand
        {
            get
            {
                // Non-leaf rows are handed to ExpandCommand. Tapping a radio row that is already
                // chosen does nothing.
                return accessoryCommand ?? (accessoryCommand = new Command(p =>
                    {
                        var model = p as BaseDataModel;
                        if (!model.IsLeaf)
                        {
                            ExpandCommand.Execute(p);
                            return;
                        }
                        if (model.IsRadio && model.Chosen)
                            return;

                        // Walks up through each ancestor found in dataList. Under each ancestor
                        // whose Widget is radio or tree, every row outside the tapped branch is
                        // deselected and removed. For example, tapping A.B.C first clears the rows
                        // under A.B except A.B.C, then the rows under A except those under A.B.
                        // The walk stops at the first code with no matching entry.
                        var parentCode = GetParentCode(model.Code);
                        var parent = dataList.FirstOrDefault(d => d.Id == parentCode);

                        var currentCode = model.Code;
                        while (parent != null)
                        {
                            if (parent.Widget == "radio" || parent.Widget == "tree")
                            {
                                var list = Datas.Where(d => d.Code != null
                                            && d.Code.StartsWith(parentCode + ".") && d.Code != parentCode
                                            && !d.Code.StartsWith(currentCode + ".")).ToList();
                                foreach (var item in list)
                                {
                                    if (item.IsLeaf)
                                        item.Chosen = false;
                                    RemoveItem(item.Code);
                                }
                            }
                            currentCode = parentCode;
                            parentCode = GetParentCode(parentCode);
                            parent = dataList.FirstOrDefault(d => d.Id == parentCode);
                        }


                        // Checkbox rows toggle and are added or removed to match. Other rows are
                        // always set as chosen and added.
                        if (model.IsCheckBox)
                        {
                            model.Chosen = !model.Chosen;
                            if (!model.Chosen)
                                RemoveItem(model.Code);
                            else
                                SelectItem(model.Code);
                        }
                        else
                        {
                            model.Chosen = true;
                            SelectItem(model.Code);
                        }

                        if (SourceRefresh != null)
                            SourceRefresh(this, null);
                        
                        // Each pick of a leaf ends by sending the selection and popping the page.
                        OkCommand.Execute(null);

                    }, 1000));
            }
        }

        /// <summary>
        /// Raised after rows change their chosen or expanded state so the view can redraw. The
        /// event args are sometimes null.
        /// </summary>
        public EventHandler SourceRefresh;

        ICommand searchCommand;
        public ICommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new Command(t =>
                {
                    // Results are reset before the text is checked, so blank input leaves an empty
                    // list and HasResults false.
                    SearchResults = new List<BaseDataDisplay>();
                    var searchName = CustomName ?? string.Empty;
                    searchName = searchName.Trim();
                    if (string.IsNullOrEmpty(searchName))
                        return;

                    // Keeps entries whose Title contains the trimmed text, matched with case, and
                    // whose HasItems is null or false.
                    var list = dataList.Where(d => d.Title != null && d.Title.Contains(searchName)
                                && (!d.HasItems.HasValue || (d.HasItems.HasValue && !d.HasItems.Value))).ToList();

                    // An exact title match, ignoring case, stops the typed text from being offered
                    // as a new entry.
                    var title = dataList.FirstOrDefault(d => d.Title != null && d.Title.ToLower() == searchName.ToLower());


                    var results = new List<BaseDataDisplay>();
                    BaseDataDisplay model = new BaseDataDisplay { Display = searchName, Code = "$code:" + searchName };
                    // When searching is enabled and no title matches exactly, the typed text goes
                    // first with a $code: prefix. For example, typing abc with one title abcd
                    // gives $code:abc, then abcd.
                    if (EnableSearch && title == null)
                    {
                        results.Add(model);
                    }
                    foreach (var item in list)
                    {
                        model = new BaseDataDisplay { Display = item.Display, Code = item.Id };
                        results.Add(model);
                    }
                    SearchResults = results;
                }, 1000));
            }
        }

        ICommand navigateToSearchPageCommand;
        public ICommand NavigateToSearchPageCommand
        {
            get
            {
                // Opens the search page with the same entries and template code and with searching
                // enabled. Its choice comes back through the SearchResultSelected subscription.
                return navigateToSearchPageCommand ?? (navigateToSearchPageCommand = new Command(async t =>
                {
                    var title = string.Empty;
                    title= Title;
                   
                    var arg = new DiseaseMessage.InitArg
                    {
                        BaseDatas = dataList,
                        ItemCategory = itemCategory,
                        TemplateCode = TemplateCode,
                        EnableSearch = true,
                        Title = title
                    };

                    await NavigationService.PushAsync<DiseaseSearchViewModel, DiseaseMessage.InitArg>(arg, true);
                }, 1000));
            }
        } 
        #endregion

    }
}
