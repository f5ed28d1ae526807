/*
 * A category item whose text form, via ToString, is its JSON "name" field.
 */
using Newtonsoft.Json;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class Scale : CategoryItem
    {
        [JsonProperty("name")]
        public string Name;

        public override string ToString()
        {
            return Name;
        }
    }
}
