using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Mirolor.XCore.Services;

namespace Mirolor.XCore.Mvvm
{
    /// <summary>
    /// Base of the view models: property change notification, the Init overloads that navigation
    /// calls with the pushed arguments, the page life-cycle hooks and the services every view model
    /// uses, resolved from ObjectContainer unless handed in.
    /// </summary>
    public partial class BaseViewModel : INotifyPropertyChanged
    {
        INavigationService navigationService;
        IDialogService dialogService;
        IMessagingService messagingService;
        bool isFirstAppear = true;
        bool isBusy;
        bool isRefreshing;
        bool canLoadMoreData;
        bool isLoadingMoreData;
        string title;
        string icon;

        /// <summary>
        /// The commands a view model owns, registered by its constructor.
        /// </summary>
        protected readonly List<ICommand> commands = new List<ICommand>();

        public BaseViewModel()
        {
        }

        public BaseViewModel(INavigationService navigationService, IDialogService dialogService, IMessagingService messageService)
        {
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.messagingService = messageService;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised by a view model when its first load is done, so the page stops its loading animation.
        /// </summary>
        public event EventHandler FirstLoadingFinished;

        public INavigationService NavigationService
        {
            get { return navigationService ?? (navigationService = ObjectContainer.Resolve<INavigationService>()); }
        }

        public IDialogService DialogService
        {
            get { return dialogService ?? (dialogService = ObjectContainer.Resolve<IDialogService>()); }
        }

        public IMessagingService MessagingService
        {
            get { return messagingService ?? (messagingService = ObjectContainer.Resolve<IMessagingService>()); }
        }

        public string Title
        {
            get { return title; }
            set { SetField(ref title, value); }
        }

        /// <summary>
        /// Icon of the page, for example on its tab.
        /// </summary>
        public string Icon
        {
            get { return icon; }
            set { SetField(ref icon, value); }
        }

        /// <summary>
        /// A paged list has more pages to load.
        /// </summary>
        public bool CanLoadMoreData
        {
            get { return canLoadMoreData; }
            set { SetField(ref canLoadMoreData, value); }
        }

        /// <summary>
        /// A paged list is loading its next page.
        /// </summary>
        public bool IsLoadingMoreData
        {
            get { return isLoadingMoreData; }
            set { SetField(ref isLoadingMoreData, value); }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            set { SetField(ref isBusy, value); }
        }

        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set { SetField(ref isRefreshing, value); }
        }

        /// <summary>
        /// True until the view model has loaded once; setting it false ends the page's loading animation.
        /// </summary>
        public bool IsFirstAppear
        {
            get { return isFirstAppear; }
            set { SetField(ref isFirstAppear, value); }
        }

        void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value)) return;
            field = value;
            OnPropertyChanged(propertyName);
        }

        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var member = propertyExpression.Body as MemberExpression;
            OnPropertyChanged(member != null ? member.Member.Name : null);
        }

        protected void OnFirstLoadingFinished()
        {
            var handler = FirstLoadingFinished;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public virtual void Init()
        {
        }

        public virtual void Init<TArg>(TArg arg)
        {
        }

        public virtual void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
        }

        public virtual void Init<TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3 = default(TArg3))
        {
        }

        public virtual void Init<TArg1, TArg2, TArg3, TArg4>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4 = default(TArg4))
        {
        }

        public virtual void Init<TArg1, TArg2, TArg3, TArg4, TArg5>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5 = default(TArg5))
        {
        }

        public virtual void Init<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6 = default(TArg6))
        {
        }

        public virtual void OnPushing()
        {
        }

        public virtual void OnPushed()
        {
        }

        public virtual void OnPoping()
        {
        }

        public virtual void OnPoped()
        {
        }

        public virtual void OnViewAppearing()
        {
        }

        public virtual void OnViewDisappearing()
        {
        }
    }
}
