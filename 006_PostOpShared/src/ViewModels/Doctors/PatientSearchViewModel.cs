using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Searches the doctor's patients by name or mobile number, page by page. A patient found opens
    /// its case as in the patient lists.
    /// </summary>
    public class PatientSearchViewModel : CaseListViewModel
    {
        string key;
        ICommand searchCommand;

        public PatientSearchViewModel()
        {
            Title = "搜索患者";
        }

        public string Key
        {
            get { return key; }
            set
            {
                if (string.Equals(key, value, StringComparison.Ordinal))
                    return;
                key = value;
                OnPropertyChanged("Key");
            }
        }

        /// <summary>
        /// Searches with the text given, else with Key; an empty key empties the list.
        /// </summary>
        public override ICommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new Command(async obj =>
                {
                    if (obj is string)
                        Key = (string)obj;
                    await Refresh();
                }));
            }
        }

        /// <summary>
        /// The search has no team or filters: only its first page is loaded again.
        /// </summary>
        public override Task<bool> Refresh(bool refreshAll = true)
        {
            return base.Refresh(false);
        }

        protected override Task<PageableDto<Case>> LoadPage(int pageNumber, int size)
        {
            if (string.IsNullOrWhiteSpace(Key))
                return Task.FromResult(new PageableDto<Case> { List = new List<Case>() });
            return FollowupServiceV2.GetCasesAsync(Key.Trim(), pageNumber, size);
        }
    }
}
