/*
 * Numbers chat row kinds 1 to 11: received and transmitted pairs, with the system row at 9 before
 * the gift pair.
 */
namespace Mirolor.XForms.Droid.IM.Chatting
{
    public enum ChattingRowType
    {
        ImageRowReceived = 1,
        ImageRowTransmit = 2,
        FileRowReceived = 3,
        FileRowTransmit = 4,
        VoiceRowReceived = 5,
        VoiceRowTransmit = 6,
        DescriptionRowReceived = 7,
        DescriptionRowTransmit = 8,
        ChattingSystem = 9,
        GiftRowReceived = 10,
        GiftRowTransmit = 11
    }
}
