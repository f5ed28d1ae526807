namespace Mirolor.XCore.Mvvm
{
    /// <summary>
    /// 提供 IRefreshLockMixin 和 ITapLockMixin 的互斥锁解决方案
    /// </summary>
    public static class RefreshLockMixinExtensions
    {
        /// <summary>
        /// One lock object is shared by every IRefreshLockMixin, so acquires on different objects
        /// also wait on each other.
        /// </summary>
        static object thisLocker = new object();
        public static bool AcquireRefreshLock(this IRefreshLockMixin obj)
        {
            lock (thisLocker)
            {
                var vars = obj.RefreshLockMixinVars;
                // Doing this nested to avoid potential lock contention issues.
                if (!vars.Locked)
                {
                    // The assignment always yields true, so once the flag was clear this branch
                    // runs, and only that caller gets true.
                    if (vars.Locked = true)
                    {
                        // We have to re-assign like this, because vars is a struct
                        obj.RefreshLockMixinVars = vars;
                        return vars.Locked;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Clears the flag without checking who acquired it, so any caller can release.
        /// </summary>
        public static void ReleaseRefreshLock(this IRefreshLockMixin obj)
        {
            var vars = obj.RefreshLockMixinVars;
            vars.Locked = false;

            // We have to re-assign like this, because vars is a struct
            obj.RefreshLockMixinVars = vars;
        }
    }

    /// <summary>
    /// Thread safe Tap Lock
    /// </summary>
    public class ConditionLocker
    {
        private bool locked;
        /// <summary>
        /// Each instance has its own lock object, unlike the mixin extensions, which share one
        /// static lock.
        /// </summary>
        private object thisLocker = new object();
        public ConditionLocker()
        {
            
        }

        public bool AcquireTapLock()
        {
            lock (this.thisLocker)
            {
                if (!this.locked && (this.locked = true))
                {
                    return this.locked;
                }
            }
            return false;
        }

        public void ReleaseTapLock()
        {
            this.locked = false;

        }
    }

    public static class TapLockMixinExtensions
    {
        /// <summary>
        /// This is separate from the refresh lock object, so a tap acquire never waits on a refresh
        /// acquire.
        /// </summary>
        static object thisLocker = new object();
        public static bool AcquireTapLock(this ITapLockMixin obj)
        {
            lock (thisLocker)
            {
                var vars = obj.TapLockMixinVars;
                // Doing this nested to avoid potential lock contention issues.
                if (!vars.Locked)
                {
                    if (vars.Locked = true)
                    {
                        // We have to re-assign like this, because vars is a struct
                        obj.TapLockMixinVars = vars;
                        return vars.Locked;
                    }
                }

                return false;
            }
        }

        public static void ReleaseTapLock(this ITapLockMixin obj)
        {
            var vars = obj.TapLockMixinVars;
            vars.Locked = false;

            // We have to re-assign like this, because vars is a struct
            obj.TapLockMixinVars = vars;
        }
    }
}
