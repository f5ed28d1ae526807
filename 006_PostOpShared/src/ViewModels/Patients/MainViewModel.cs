using System;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The patient app's main tab page (health, messages, knowledge, more). The page hands in
    /// the delegates that forward the push and pop to its tabs, and switches to the tab at
    /// CurrentPageIndex when it changes.
    /// </summary>
    public class MainViewModel : BaseViewModel
    {
        int currentPageIndex;
        Action onPushedDelegate;
        Action onPopedDelegate;

        public MainViewModel()
        {
        }

        public int CurrentPageIndex
        {
            get { return currentPageIndex; }
            set
            {
                if (currentPageIndex == value)
                    return;
                currentPageIndex = value;
                OnPropertyChanged("CurrentPageIndex");
            }
        }

        public Action OnPushedDelegate
        {
            get { return onPushedDelegate; }
            set
            {
                if (onPushedDelegate == value)
                    return;
                onPushedDelegate = value;
                OnPropertyChanged("OnPushedDelegate");
            }
        }

        public Action OnPopedDelegate
        {
            get { return onPopedDelegate; }
            set
            {
                if (onPopedDelegate == value)
                    return;
                onPopedDelegate = value;
                OnPropertyChanged("OnPopedDelegate");
            }
        }

        public override void OnPushed()
        {
            base.OnPushed();
            if (OnPushedDelegate != null)
                OnPushedDelegate();
        }

        public override void OnPoped()
        {
            base.OnPoped();
            if (OnPopedDelegate != null)
                OnPopedDelegate();
        }
    }
}
