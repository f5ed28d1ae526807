/*
 * Describes one menu entry by id, title, icon and MenuType; the constructor presets MenuType to
 * MainPage, so an entry stays there until a caller assigns another type.
 */
using PostOp.Shared.Models;

namespace PostOp.Shared.Models
{
    public class MenuItem
    {
        public MenuItem()
        {
            this.MenuType = MenuType.MainPage;
        }

        public int Id
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public string Icon
        {
            get;
            set;
        }

        public MenuType MenuType
        {
            get;
            set;
        }
    }
}
