/*
 * A simple name-and-length pair; ToString returns Name, so displaying the object shows its name.
 */
namespace PostOp.Shared.Models
{
    public class DataObject
    {
        public DataObject()
        {
        }
        public int MaxLength { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
