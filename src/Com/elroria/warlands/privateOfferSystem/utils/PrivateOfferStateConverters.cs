/*
 * Maps a server state id to PrivateOfferState, turning any id not declared in the enum into
 * Undefined instead of an unnamed enum value.
 */
using System;
using com.elroria.warlands.privateOfferSystem.enums;

namespace com.elroria.warlands.privateOfferSystem.utils
{
    public static class PrivateOfferStateConverters
    {
        public static PrivateOfferState ConvertToPrivateOfferState(int stateId)
        {
            if (!Enum.IsDefined(typeof(PrivateOfferState), stateId))
            {
                return PrivateOfferState.Undefined;
            }
            return (PrivateOfferState)stateId;
        }
    }
}
