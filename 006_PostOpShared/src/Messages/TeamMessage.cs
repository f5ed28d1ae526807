namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for team events (a team created).
    /// </summary>
    public class TeamMessage
    {
        static TeamMessage instance;

        TeamMessage()
        {
        }

        public static TeamMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TeamMessage();
                }
                return instance;
            }
        }
    }
}
