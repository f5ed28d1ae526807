using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A row of the disease and operation pickers: one reference-data item of the tree shown as a
    /// flat, indented list. Chosen marks a chosen leaf, or an expanded item that has children.
    /// </summary>
    public class BaseDataModel : INotifyPropertyChanged
    {
        public BaseDataModel(BaseData data, int rootLevel = 0)
        {
            if (data != null)
            {
                Code = data.Id;
                Name = data.Title;
                Level = data.Level - rootLevel;
                IsLeaf = !(data.HasItems == true || (data.Items != null && data.Items.Count > 0));
            }
        }

        public string Code { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Depth below the root of the tree, for the indent.
        /// </summary>
        public int Level { get; private set; }

        public bool IsLeaf { get; private set; }

        /// <summary>
        /// The parent's widget is "radio": one child can be chosen.
        /// </summary>
        public bool IsRadio { get; private set; }

        /// <summary>
        /// The parent's widget is "checkbox": each child is chosen on its own.
        /// </summary>
        public bool IsCheckBox { get; private set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool chosen;

        public bool Chosen
        {
            get { return chosen; }
            set
            {
                if (chosen == value)
                {
                    return;
                }
                chosen = value;
                OnPropertyChanged("Chosen");
            }
        }

        /// <summary>
        /// Turns the children of parent into rows in tree order. An item whose code is in codes is
        /// chosen; a chosen item with children is shown expanded, its children following it.
        /// </summary>
        public static List<BaseDataModel> Convert(List<BaseData> items, BaseData parent, List<string> codes, int rootLevel)
        {
            var result = new List<BaseDataModel>();
            if (items == null)
            {
                return result;
            }
            foreach (var item in items)
            {
                var model = new BaseDataModel(item, rootLevel);
                if (parent != null)
                {
                    model.IsRadio = parent.Widget == "radio";
                    model.IsCheckBox = parent.Widget == "checkbox";
                }
                model.Chosen = codes != null && codes.Contains(item.Id);
                result.Add(model);
                if (model.Chosen && !model.IsLeaf)
                {
                    result.AddRange(Convert(item.Items, item, codes, rootLevel));
                }
            }
            return result;
        }

        public event PropertyChangedEventHandler PropertyChanged;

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
