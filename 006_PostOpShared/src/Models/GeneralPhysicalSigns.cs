/*
 * Model for one general physical sign entry (id, name, unit, standard value) that Newtonsoft.Json
 * maps to lowercase JSON keys. Each setter stores a new value and then raises PropertyChanged with
 * that property's name, so any bound view can refresh. IsLastItem is a display flag that the
 * caller sets for each item in a list.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// 一般外观体征实体类
    /// </summary>
    public class GeneralPhysicalSigns : INotifyPropertyChanged
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                // The equality check means reassigning the same value raises no event, so a
                // binding does not refresh again.
                if (_id == value)
                    return;

                _id = value;
                OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public String Name
        {
            get { return _name; }
            set
            {
                // The static ordinal String.Equals handles null: null to null counts as no change,
                // but null to an empty string raises the event.
                if (String.Equals(_name, value, StringComparison.Ordinal))
                    return;

                _name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty("unit")]
        public String Unit
        {
            get { return _unit; }
            set
            {
                if (String.Equals(_unit, value, StringComparison.Ordinal))
                    return;

                _unit = value;
                OnPropertyChanged("Unit");
            }
        }

        /// <summary>
        /// 标准值
        /// </summary>
        [JsonProperty("dataValue")]
        public String DataValue
        {
            get { return (this._dataValue); }
            set
            {
                if (string.Equals(this._dataValue, value,
                        StringComparison.Ordinal))
                    return;
                this._dataValue = value;
                this.OnPropertyChanged("DataValue");
            }
        }

        /// <summary>
        /// 是否数组里面的最后一个，如果不是最后一个，显示下分割线
        /// </summary>
        public Boolean IsLastItem
        {
            get
            {
                return _isLastItem;
            }
            set
            {
                // Per the summary, false means a divider line is shown below this item.
                if (_isLastItem == value)
                    return;

                _isLastItem = value;
                OnPropertyChanged("IsLastItem");
            }
        }

        #region 属性
        // 编号
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _id;

        // 名称
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _name;

        // 单位
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _unit;

        // 标准值
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _dataValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _isLastItem;


        #endregion

        #region INotifyPropertyChanged 成员

        /// <summary>
        /// The field target applies NonSerialized to the event's backing field, so binary
        /// serialization does not try to serialize the subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The string passed in must match the property name exactly, or listeners keyed on that
        /// name will not update.
        /// </summary>
        public virtual void OnPropertyChanged(String propertyName)
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
