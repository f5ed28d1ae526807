namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for changes to a team patient (added, info changed, deleted).
    /// </summary>
    public class TeamPatientMessage
    {
        static TeamPatientMessage instance;
        public const string Added = "Added";
        public const string InfoChanged = "InfoChanged";
        public const string Deleted = "Deleted";

        TeamPatientMessage()
        {
        }

        public static TeamPatientMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TeamPatientMessage();
                }
                return instance;
            }
        }
    }
}
