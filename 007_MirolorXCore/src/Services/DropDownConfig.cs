/*
 * Holds one drop-down or action-sheet entry: a title, detail text, a bound context and the command
 * to run.
 */
using System.Windows.Input;

namespace Mirolor.XCore.Services
{
    public class DropDownConfig
    {
        public DropDownConfig()
        {
            // Entries show a separator unless a caller clears this.
            this.Seperator = true;
        }
        public string Title { get; set; }
        public string Detail { get; set; }
        public object DataContext { get; set; }
        public bool Seperator { get; set; }
        public ICommand Command { get; set; }
    }
}
