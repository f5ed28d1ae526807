/*
 * Serves both as a JSON shape and as an SQLite.Net table row for the stored session, keyed by Id.
 * Its auto-properties never raise PropertyChanged; only an explicit OnPropertyChanged call does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;
using SQLite.Net.Attributes;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The stored session: the token and the app that holds it.
    /// </summary>
    public class UserTokenTable : INotifyPropertyChanged
    {
        /// <summary>
        /// PrimaryKey makes Id the table's key, so each stored session row needs its own Id value.
        /// </summary>
        [PrimaryKey]
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("appVersion")]
        public string AppVersion { get; set; }

        [JsonProperty("userType")]
        public int UserType { get; set; }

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
