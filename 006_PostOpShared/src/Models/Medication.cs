/*
 * Bundles a template's medicine groups with one shared set of usage choices. Both are replaced as
 * whole objects, and each replacement raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The medicines a template offers and their usage choices.
    /// </summary>
    public class Medication : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Medicine> _medicines;

        [JsonProperty("medicines")]
        public List<Medicine> Medicines
        {
            get { return _medicines; }
            set
            {
                // Reference comparison: a new list raises Medicines even when it holds the same
                // groups, while adding a group to the existing list raises nothing.
                if (Equals(_medicines, value))
                {
                    return;
                }
                _medicines = value;
                OnPropertyChanged("Medicines");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MedicationUsage _usage;

        [JsonProperty("usage")]
        public MedicationUsage Usage
        {
            get { return _usage; }
            set
            {
                // MedicationUsage does not override Equals, so this also compares references.
                // Changes made inside the usage object raise only that object's own events.
                if (Equals(_usage, value))
                {
                    return;
                }
                _usage = value;
                OnPropertyChanged("Usage");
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
