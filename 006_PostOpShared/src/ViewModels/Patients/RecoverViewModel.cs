using System.Collections.Generic;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 康复: the recovery page of one case with its two tabs (待填写 / 康复历程). The page puts the
    /// tabs' view models into SubViewModels and hands them Case whenever it changes;
    /// DefaultViewIndex picks the tab the page opens on.
    /// </summary>
    public class RecoverViewModel : BaseViewModel
    {
        Case @case;
        int defaultViewIndex;

        public RecoverViewModel()
        {
            Title = "康复";
            SubViewModels = new List<BaseViewModel>();
        }

        public List<BaseViewModel> SubViewModels { get; private set; }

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

        public int DefaultViewIndex
        {
            get { return defaultViewIndex; }
            set
            {
                if (defaultViewIndex == value)
                    return;
                defaultViewIndex = value;
                OnPropertyChanged("DefaultViewIndex");
            }
        }

        /// <summary>
        /// arg1 is the case, arg2 the index of the tab to show (0 待填写, 1 康复历程).
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            Case = arg1 as Case;
            if (arg2 is int)
                DefaultViewIndex = (int)(object)arg2;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            foreach (var vm in SubViewModels)
            {
                if (vm != null)
                    vm.OnViewAppearing();
            }
        }
    }
}
