/*
 * Bindable model for a saved-feedback result: Json.NET maps its four values to lower-camel JSON
 * keys, and each setter raises PropertyChanged, with the property's name, only when the stored
 * value really differs.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
    {
        public class SaveFeedbackResult : INotifyPropertyChanged
        {
            public SaveFeedbackResult ()
            {
            }

            private int _recoveryWeight;
            [JsonProperty ("recoveryWeight")]
            public int RecoveryWeight {
                get {
                    return _recoveryWeight;
                }
                set {
                    // An equal value returns early, so a repeated assignment, including one during
                    // deserialization, raises no event.
                    if (_recoveryWeight == value)
                        return;
                    _recoveryWeight = value;
                    OnPropertyChanged ("RecoveryWeight");
                }
            }

            private int _reassure;
            [JsonProperty ("reassure")]
            public int Reassure {
                get {
                    return _reassure;
                }
                set {
                    if (_reassure == value)
                        return;
                    _reassure = value;
                    OnPropertyChanged ("Reassure");
                }
            }

            private string _message;
            [JsonProperty ("message")]
            public string Message {
                get {
                    return _message;
                }
                set {
                    // Ordinal comparison counts a case-only difference as a change, and two nulls
                    // as equal.
                    if (string.Equals (_message, value, StringComparison.Ordinal))
                        return;
                    _message = value;
                    OnPropertyChanged ("Message");
                }
            }

            private int _itemId;
            [JsonProperty ("itemId")]
            public int ItemId {
                get {
                    return _itemId;
                }
                set {
                    if (_itemId == value)
                        return;
                    _itemId = value;
                    OnPropertyChanged ("ItemId");
                }
            }

            /// <summary>
            /// The field target puts the attribute on the event's generated backing field, so
            /// subscribed handlers stay out of binary serialization.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            public virtual void OnPropertyChanged (string propertyName)
            {
                // The local copy keeps a handler removed on another thread between the check and
                // the call from causing a NullReferenceException.
                var changed = PropertyChanged;
                if (changed == null)
                    return;

                changed.Invoke (this, new PropertyChangedEventArgs (propertyName));
            }
        }
    }
