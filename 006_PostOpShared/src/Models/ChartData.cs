/*
 * Describes one chart entry for binding: a numeric value, its share of the chart, a spacing share,
 * the share and the data as display text, a colour string and a label. Every property stores its
 * field and raises PropertyChanged only on a real change, and the JsonProperty attributes fix the
 * keys used in JSON. The two-argument constructor fills just the label and the value, leaving the
 * other doubles at zero and the other strings null until they are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// One bar or slice of a chart: value, share, colour and label.
    /// </summary>
    public class ChartData : INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves every field at its default, which lets a JSON reader create the object first and
        /// then fill in the properties.
        /// </summary>
        public ChartData()
        {
        }

        /// <summary>
        /// A labelled value (PersonalStatisticViewModel's charts).
        /// </summary>
        public ChartData(string textChart, double value)
        {
            // Fields are written directly, so construction raises no PropertyChanged; no handler
            // could be attached yet anyway.
            _textChart = textChart;
            _value = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _value;

        [JsonProperty("value")]
        public double Value
        {
            get { return _value; }
            set
            {
                // Boxed Equals uses Double.Equals, which counts NaN as equal to NaN, so assigning
                // NaN twice raises only one event; the comparison is exact, so 0.1+0.2 stored over
                // 0.3 still counts as a change.
                if (Equals(_value, value))
                {
                    return;
                }
                _value = value;
                OnPropertyChanged("Value");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _proportionChart;

        [JsonProperty("proportionChart")]
        public double ProportionChart
        {
            get { return _proportionChart; }
            set
            {
                if (Equals(_proportionChart, value))
                {
                    return;
                }
                _proportionChart = value;
                OnPropertyChanged("ProportionChart");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _spacingProportionChart;

        [JsonProperty("spacingProportionChart")]
        public double SpacingProportionChart
        {
            get { return _spacingProportionChart; }
            set
            {
                if (Equals(_spacingProportionChart, value))
                {
                    return;
                }
                _spacingProportionChart = value;
                OnPropertyChanged("SpacingProportionChart");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _proportionChartString;

        [JsonProperty("proportionChartString")]
        public string ProportionChartString
        {
            get { return _proportionChartString; }
            set
            {
                // Ordinal comparison is case-sensitive and treats two nulls as equal, so "Red"
                // replaced by "red" raises an event, while null over null does not.
                if (string.Equals(_proportionChartString, value, StringComparison.Ordinal))
                {
                    return;
                }
                _proportionChartString = value;
                OnPropertyChanged("ProportionChartString");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _colorChart;

        [JsonProperty("colorChart")]
        public string ColorChart
        {
            get { return _colorChart; }
            set
            {
                if (string.Equals(_colorChart, value, StringComparison.Ordinal))
                {
                    return;
                }
                _colorChart = value;
                OnPropertyChanged("ColorChart");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _textChart;

        [JsonProperty("textChart")]
        public string TextChart
        {
            get { return _textChart; }
            set
            {
                if (string.Equals(_textChart, value, StringComparison.Ordinal))
                {
                    return;
                }
                _textChart = value;
                OnPropertyChanged("TextChart");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _dataChartString;

        [JsonProperty("dataChartString")]
        public string DataChartString
        {
            get { return _dataChartString; }
            set
            {
                if (string.Equals(_dataChartString, value, StringComparison.Ordinal))
                {
                    return;
                }
                _dataChartString = value;
                OnPropertyChanged("DataChartString");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can override it to react to changes; an override that skips the
        /// base call stops every notification for this object.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
