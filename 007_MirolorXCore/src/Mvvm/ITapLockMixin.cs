namespace Mirolor.XCore.Mvvm
{
    /// <summary>
    /// 1. View 上绑定Tap事件，比如 .Gestures(gestures => { gestures.Add(new TapGesture() { Command = Vm.TapTop }); })
    /// 2. ViewModel 继承 TapLockMixin.
    /// 3. 在 View 的绑定 TapXX 事件上调用 Lock 方法. 比如 : public ICommand TapTop { get { return new Command(async () => { Lock(); ... Unlock(); }); } }
    /// </summary>
    public interface ITapLockMixin
    {
        /// <summary>
        /// Struct property; set it back after changing Locked, or the change is lost.
        /// </summary>
        TapLockMixinVars TapLockMixinVars { set; get; }
    }

    /// <summary>
    /// 普通结构体线程不安全
    /// </summary>
    public struct TapLockMixinVars
    {
        /// <summary>
        /// Unsynchronised; call Unlock on every path after Lock, or taps stay blocked.
        /// </summary>
        public bool Locked;
    }
}
