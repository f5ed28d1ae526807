namespace Mirolor.XCore.Mvvm
{
    /// <summary>
    /// 1. View 上绑定Refresh事件，比如 ListView 的 RefreshCommand="{Binding Refresh}" IsPullToRefreshEnabled="true" IsRefreshing="{Binding IsBusy}"
    /// 2. ViewModel 继承 RefreshLockMixin.
    /// 3. 在 View 的绑定 Refresh 事件上调用 Lock 方法. 比如 : public ICommand Refresh { get { return new Command(async () => { Lock(); ... Unlock(); }); } }
    /// </summary>
    public interface IRefreshLockMixin
    {
        /// <summary>
        /// A struct property: reading returns a copy, so changing Locked needs the whole value
        /// assigned back.
        /// </summary>
        RefreshLockMixinVars RefreshLockMixinVars { set; get; }
    }

    /// <summary>
    /// 普通结构体线程不安全
    /// </summary>
    public struct RefreshLockMixinVars
    {
        /// <summary>
        /// A plain field with no synchronisation; the lock only guards against taps repeated on one
        /// thread.
        /// </summary>
        public bool Locked;
    }
}
