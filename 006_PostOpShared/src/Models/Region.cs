/*
 * Maps a region record whose short JSON keys are given readable property names, and adds Parent
 * and Children so records can be linked into an in-memory tree.
 */
using Newtonsoft.Json;
using PostOp.Shared.Helpers;
using System.Collections.ObjectModel;

namespace PostOp.Shared.Models
{
    public class Region
    {
        [JsonProperty("bh")]
        public string Code { set; get; }

        [JsonProperty("level")]
        public int Level { set; get; }

        [JsonProperty("name")]
        public string Name { set; get; }

        [JsonProperty("pbh")]
        public string ParentCode { set; get; }

        [JsonProperty("gbbh")]
        public string AllCode { set; get; }

        [JsonProperty("isLeaf")]
        public bool IsLeaf { set; get; }

        [JsonProperty("fullName")]
        public string FullName { set; get; }

        /// <summary>
        /// These two have no JsonProperty, so Newtonsoft reads and writes them under their own
        /// names; ObservableCollection raises change notifications when children are added or
        /// removed.
        /// </summary>
        public Region Parent { get; set; }
        public ObservableCollection<Region> Children { get; set; }
    }
}
