using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A ring that fills from Start to End (fractions of a turn) up to Percent, drawn by the
    /// platform renderer: BaseColors paint the whole ring, Colors the filled part. StartAnimation
    /// asks the renderer to animate the fill over Duration seconds; Delegate hears when it starts
    /// and stops.
    /// </summary>
    public class Circle : View, ICircle
    {
        public static readonly BindableProperty PercentProperty = BindableProperty.Create("Percent", typeof(double), typeof(Circle), 0d);

        public static readonly BindableProperty RadiusProperty = BindableProperty.Create("Radius", typeof(double), typeof(Circle), 0d);

        public static readonly BindableProperty StartProperty = BindableProperty.Create("Start", typeof(double), typeof(Circle), 0d);

        public static readonly BindableProperty EndProperty = BindableProperty.Create("End", typeof(double), typeof(Circle), 1d);

        public static readonly BindableProperty LineWidthProperty = BindableProperty.Create("LineWidth", typeof(float), typeof(Circle), 0f);

        public static readonly BindableProperty DurationProperty = BindableProperty.Create("Duration", typeof(double), typeof(Circle), 1d);

        public static readonly BindableProperty ClockWiseProperty = BindableProperty.Create("ClockWise", typeof(bool), typeof(Circle), true);

        public Circle()
        {
            BaseColors = new List<CircleColorSpan>();
            Colors = new List<CircleColorSpan>();
        }

        public double Percent
        {
            get { return (double)GetValue(PercentProperty); }
            set { SetValue(PercentProperty, value); }
        }

        public double Radius
        {
            get { return (double)GetValue(RadiusProperty); }
            set { SetValue(RadiusProperty, value); }
        }

        public double Start
        {
            get { return (double)GetValue(StartProperty); }
            set { SetValue(StartProperty, value); }
        }

        public double End
        {
            get { return (double)GetValue(EndProperty); }
            set { SetValue(EndProperty, value); }
        }

        /// <summary>
        /// The ring's width, in percent of the radius.
        /// </summary>
        public float LineWidth
        {
            get { return (float)GetValue(LineWidthProperty); }
            set { SetValue(LineWidthProperty, value); }
        }

        /// <summary>
        /// Seconds a full ring takes to fill.
        /// </summary>
        public double Duration
        {
            get { return (double)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }

        public bool ClockWise
        {
            get { return (bool)GetValue(ClockWiseProperty); }
            set { SetValue(ClockWiseProperty, value); }
        }

        public List<CircleColorSpan> BaseColors { get; set; }

        public List<CircleColorSpan> Colors { get; set; }

        public ICircleDelegate Delegate { get; set; }

        public Action StartAnimationDelegate { get; set; }

        /// <summary>
        /// Does nothing until a renderer has set StartAnimationDelegate.
        /// </summary>
        public void StartAnimation()
        {
            if (StartAnimationDelegate != null)
                StartAnimationDelegate();
        }
    }

    /// <summary>
    /// One stretch of a ring, StartPercent to EndPercent of a turn, shaded from StartColor to
    /// EndColor.
    /// </summary>
    public class CircleColorSpan
    {
        public float StartPercent { get; set; }

        public float EndPercent { get; set; }

        public Color StartColor { get; set; }

        public Color EndColor { get; set; }
    }
}
