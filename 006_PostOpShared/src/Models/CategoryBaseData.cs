using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A category of case data (a diagnosis or operation field of the template): its data
    /// list and the codes chosen from it.
    /// </summary>
    public class CategoryBaseData : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;

        [JsonProperty("code")]
        public string Code
        {
            get { return _code; }
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }
                _code = value;
                OnPropertyChanged("Code");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;

        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _itemCategory;

        [JsonProperty("itemCategory")]
        public string ItemCategory
        {
            get { return _itemCategory; }
            set
            {
                if (string.Equals(_itemCategory, value, StringComparison.Ordinal))
                {
                    return;
                }
                _itemCategory = value;
                OnPropertyChanged("ItemCategory");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _selectedCodes;

        /// <summary>
        /// The codes chosen; SelectedDisplay follows them: the titles of the chosen items of the
        /// data list, or the codes themselves where there is no list (a TNM stage's composite
        /// code, which the case keeps as its display) or the list does not hold them (a name
        /// typed in on the disease page).
        /// </summary>
        [JsonProperty("selectedCodes")]
        public string SelectedCodes
        {
            get { return _selectedCodes; }
            set
            {
                if (string.Equals(_selectedCodes, value, StringComparison.Ordinal))
                {
                    return;
                }
                _selectedCodes = value;
                OnPropertyChanged("SelectedCodes");
                var codes = (value ?? string.Empty).Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                SelectedDisplay = BaseDataList == null || BaseDataList.Count == 0 ? value
                    : string.Join(",", codes.Select(c => BaseDataList.FirstOrDefault(d => d.Id == c)?.Title ?? c));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _selectedDisplay;

        [JsonProperty("selectedDisplay")]
        public string SelectedDisplay
        {
            get { return _selectedDisplay; }
            set
            {
                if (string.Equals(_selectedDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }
                _selectedDisplay = value;
                OnPropertyChanged("SelectedDisplay");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<BaseData> _baseDataList;

        [JsonProperty("baseDataList")]
        public List<BaseData> BaseDataList
        {
            get { return _baseDataList; }
            set
            {
                if (Equals(_baseDataList, value))
                {
                    return;
                }
                _baseDataList = value;
                OnPropertyChanged("BaseDataList");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<BaseDataDisplay> _baseDataDisplayList;

        /// <summary>
        /// The chosen items that the disease page lists as chosen (CaseEditBaseViewModel's row):
        /// unless set, each chosen code with its title in the data list, or itself where the list
        /// does not hold it (a name typed in).
        /// </summary>
        [JsonProperty("baseDataDisplayList")]
        public List<BaseDataDisplay> BaseDataDisplayList
        {
            get
            {
                return _baseDataDisplayList ?? (SelectedCodes ?? string.Empty).Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(c => new BaseDataDisplay { Code = c, Display = BaseDataList?.FirstOrDefault(d => d.Id == c)?.Title ?? c }).ToList();
            }
            set
            {
                if (Equals(_baseDataDisplayList, value))
                {
                    return;
                }
                _baseDataDisplayList = value;
                OnPropertyChanged("BaseDataDisplayList");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
