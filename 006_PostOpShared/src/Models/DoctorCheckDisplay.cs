/*
 * Wraps one display string read from the JSON key "display".
 */
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
  public class DoctorCheckDisplay
  {
    [JsonProperty("display")]
    public string Display { get; set; }
  }
}
