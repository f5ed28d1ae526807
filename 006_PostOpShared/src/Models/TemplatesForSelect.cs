/*
 * Groups two template lists from one JSON answer: the usual choices in Templates and the rest in
 * MoreTemplates. The setters compare with object.Equals, which is reference equality for List<T>.
 * Assigning a new list raises PropertyChanged, but adding to or removing from the current list
 * raises nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The templates offered for a choice: the usual ones and the others.
    /// </summary>
    public class TemplatesForSelect : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Template> _templates;

        [JsonProperty("templates")]
        public List<Template> Templates
        {
            get { return _templates; }
            set
            {
                if (Equals(_templates, value))
                {
                    return;
                }
                _templates = value;
                OnPropertyChanged("Templates");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Template> _moreTemplates;

        /// <summary>
        /// Either list stays null when the JSON lacks its field, since no default is assigned.
        /// </summary>
        [JsonProperty("moreTemplates")]
        public List<Template> MoreTemplates
        {
            get { return _moreTemplates; }
            set
            {
                if (Equals(_moreTemplates, value))
                {
                    return;
                }
                _moreTemplates = value;
                OnPropertyChanged("MoreTemplates");
            }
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
