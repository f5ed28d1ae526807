/*
 * Listener for a panel item click, given the index, the capability id and the name.
 */
using System;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public interface IOnCapabilityItemClickListener
    {
        void onPanleItemClick(int index, int capabilityId, String capabilityName);
    }
}
