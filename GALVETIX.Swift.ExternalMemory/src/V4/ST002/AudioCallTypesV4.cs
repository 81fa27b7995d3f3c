using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.ExternalMemory.Objects;
using GALVETIX.Swift.Messages.Swift.Event;

namespace GALVETIX.Swift.ExternalMemory.V4.ST002
{
    /// <summary>
    /// GroupCall includes the PrivateCall bit, so HasFlag(PrivateCall) matches both kinds of call.
    /// </summary>
    [Flags]
    public enum AudioCallTypesV4 : byte
    {
        // Audio calls (2 bits)
        PrivateCall = 0x04,
        GroupCall = 0x06,
        PrivateCall1 = PrivateCall | 0x80,
        GroupCall1 = GroupCall | 0x80,

        /// <summary>
        /// The calls with the top bit are the ones the radio was invited to.
        /// </summary>
        InvitedPrivateCall = PrivateCall1,
        InvitedGroupCall = GroupCall1,
    }

}
