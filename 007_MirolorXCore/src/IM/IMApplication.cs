/*
 * Describes one IM application as it arrives in JSON. Newtonsoft attributes map the wire names
 * onto the properties, and several of them differ from the property names: applicationName maps to
 * Name, iconUrl to Icon and imApplicationType to Type. A property can be renamed without effect,
 * but changing an attribute string breaks deserialization.
 */
using System;
using Mirolor.XCore.IM.Models;
using Newtonsoft.Json;

namespace Mirolor.XCore.IM
{
    public class IMApplication
    {
        public IMApplication()
        {
        }

        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("applicationName")]
        public string Name { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("iconUrl")]
        public string Icon { get; set; }
        /// <summary>
        /// Points and TotalPoints are plain integers, and nothing here ties one to the other.
        /// </summary>
        [JsonProperty("points")]
        public int Points { get; set; }
        [JsonProperty("totalPoints")]
        public int TotalPoints { get; set; }
        [JsonProperty("confirmMessage")]
        public string ConfirmMessage { get; set; }
        [JsonProperty("notifyMessage")]
        public string NotifyMessage { get; set; }
        [JsonProperty("imApplicationType")]
        public IMApplicationType Type { get; set; }
        [JsonProperty("routeName")]
        public string RouteName { get; set; }
        [JsonProperty("displayStyle")]
        public DisplayStyle DisplayStyle { get; set; }
        [JsonProperty("readOnly")]
        public bool ReadOnly { get; set; }
    }
}
