/*
 * Holds the View and Edit route names as constants, next to a lazily created shared instance.
 */
namespace Mirolor.XCore.Routes
{
    public class RouteMessage
    {
        private RouteMessage()
        {

        }

        private static RouteMessage instance;

        public static RouteMessage Instance
        {
            get
            {
                // Built on first read, then reused.
                if (instance == null)
                {
                    instance = new RouteMessage();
                }
                return instance;
            }
        }

        public const string View = "View";
        public const string Edit = "Edit";



    }
}
