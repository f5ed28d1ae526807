// Stand-in for the Android host: view animations. An animation keeps its settings; nothing moves
// on a screen, so a started animation is at its end at once and tells its listener so.
using System;

namespace Android.Views.Animations
{
    public enum Dimension
    {
        Absolute = 0,
        RelativeToSelf = 1,
        RelativeToParent = 2,
    }

    public interface IInterpolator : Android.Runtime.IJavaObject
    {
        float GetInterpolation(float input);
    }

    public class LinearInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return input;
        }
    }

    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return (float)(Math.Cos((input + 1) * Math.PI) / 2.0 + 0.5);
        }
    }

    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }

        public bool FillAfter { get; set; }

        public bool FillBefore { get; set; }

        public IInterpolator Interpolator { get; set; }

        public int RepeatCount { get; set; }

        public bool HasStarted { get; private set; }

        public bool HasEnded { get; private set; }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        public void SetInterpolator(IInterpolator i)
        {
            Interpolator = i;
        }

        public void Start()
        {
            HasStarted = true;
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
            HasEnded = true;
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
        }

        public void Cancel()
        {
            HasEnded = true;
        }

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs(Animation animation)
            {
                Animation = animation;
            }

            public Animation Animation { get; private set; }
        }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation)
            {
                Animation = animation;
            }

            public Animation Animation { get; private set; }
        }
    }

    public class RotateAnimation : Animation
    {
        public RotateAnimation(float fromDegrees, float toDegrees)
        {
            FromDegrees = fromDegrees;
            ToDegrees = toDegrees;
        }

        /// <summary>
        /// The pivot arguments are ignored here; Android rotates around that pivot.
        /// </summary>
        public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) : this(fromDegrees, toDegrees)
        {
        }

        public float FromDegrees { get; private set; }

        public float ToDegrees { get; private set; }
    }

    public class AlphaAnimation : Animation
    {
        /// <summary>
        /// Both alphas are ignored here, unlike Android, which fades between them.
        /// </summary>
        public AlphaAnimation(float fromAlpha, float toAlpha)
        {
        }
    }

    public class ScaleAnimation : Animation
    {
        /// <summary>
        /// Every argument is ignored here; Android scales between the sizes around the pivot.
        /// </summary>
        public ScaleAnimation(float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue)
        {
        }
    }

    public class TranslateAnimation : Animation
    {
        /// <summary>
        /// The deltas are ignored here; Android moves the view between them.
        /// </summary>
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
        {
        }
    }
}
