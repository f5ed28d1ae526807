// Stand-in for the Android host: property animators. Nothing is on a screen here, so a started
// animator runs to its end at once: it sets the property to its last value (through the target's
// exported setter or property) and raises its start and end events.
using System;
using System.Linq;
using System.Reflection;
using Android.Views.Animations;

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationStart;

        public event EventHandler AnimationEnd;

        public event EventHandler AnimationCancel;

        public long Duration { get; protected set; }

        public bool IsRunning { get; private set; }

        public virtual Animator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        /// <summary>
        /// The interpolator is ignored in this stub; in Android it shapes how the value moves over
        /// the duration.
        /// </summary>
        public virtual void SetInterpolator(IInterpolator value)
        {
        }

        public virtual void Start()
        {
            IsRunning = true;
            AnimationStart?.Invoke(this, EventArgs.Empty);
            RunToEnd();
            IsRunning = false;
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Start finishes before it returns, so IsRunning is true only inside an AnimationStart
        /// handler, and Cancel does nothing anywhere else. In Android a running animator that is
        /// cancelled raises its cancel event and then its end event.
        /// </summary>
        public virtual void Cancel()
        {
            if (!IsRunning) return;
            IsRunning = false;
            AnimationCancel?.Invoke(this, EventArgs.Empty);
        }

        protected abstract void RunToEnd();
    }

    public class ValueAnimator : Animator
    {
        protected float[] Values { get; set; }

        public new ValueAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public static ValueAnimator OfFloat(params float[] values)
        {
            return new ValueAnimator { Values = values };
        }

        public object AnimatedValue { get; private set; }

        protected override void RunToEnd()
        {
            if (Values != null && Values.Length > 0)
                AnimatedValue = Values[Values.Length - 1];
        }
    }

    public sealed class ObjectAnimator : ValueAnimator
    {
        object target;
        string propertyName;

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
        {
            return new ObjectAnimator { target = target, propertyName = propertyName, Values = values };
        }

        public new ObjectAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        protected override void RunToEnd()
        {
            base.RunToEnd();
            if (Values == null || Values.Length == 0 || target == null) return;
            var value = Values[Values.Length - 1];
            var setterName = "set" + char.ToUpperInvariant(propertyName[0]) + propertyName.Substring(1);
            var setter = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(float)
                    && (m.GetCustomAttributes(typeof(Java.Interop.ExportAttribute), false).Cast<Java.Interop.ExportAttribute>().Any(a => a.Name == setterName)
                        || string.Equals(m.Name, setterName, StringComparison.OrdinalIgnoreCase)));
            if (setter != null)
            {
                setter.Invoke(target, new object[] { value });
                return;
            }
            var property = target.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
            if (property != null && property.CanWrite && property.PropertyType == typeof(float))
                property.SetValue(target, value);
        }
    }

    public sealed class AnimatorSet : Animator
    {
        Animator[] items = new Animator[0];

        public void PlayTogether(params Animator[] items)
        {
            this.items = items;
        }

        public void PlaySequentially(params Animator[] items)
        {
            this.items = items;
        }

        public new AnimatorSet SetDuration(long duration)
        {
            Duration = duration;
            foreach (var item in items) item.SetDuration(duration);
            return this;
        }

        protected override void RunToEnd()
        {
            foreach (var item in items) item.Start();
        }
    }
}
