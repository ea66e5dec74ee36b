/*
 * Handles the server's reply to a rename request. The status code is mapped to a
 * ChangePlayerNameErrorType, and only on Ok is the new name written into the own player's common
 * data. The result is dispatched on ChangePlayerNameSignal in every case, including when no own
 * player or player data is held.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.tutorial.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;

namespace com.elroria.warlands.gameplay.player.controller
{
    /// <summary>
    /// An accepted rename gives the own player its new name; a refused one keeps the old. Either
    /// way the result goes to the name dialog.
    /// </summary>
    public class PlayerNameChangeCommand : AGameServerMessageCommand<ResponsePlayerNameChangeNetwork>
    {
        [Inject]
        public ChangePlayerNameSignal ChangePlayerNameSignal { private get; set; }

        public override void HandleResponse()
        {
            ChangePlayerNameErrorType result = Result(MessageObject.StatusCode);
            if (result == ChangePlayerNameErrorType.Ok && GameEntityModel.OwnPlayer != null && GameEntityModel.OwnPlayer.PlayerData != null)
            {
                DataIPlayerCommonViewNetwork playerData = GameEntityModel.OwnPlayer.PlayerData;
                playerData.Name = MessageObject.NewName;
                // The changed data is assigned back to PlayerData, so the entity's setter receives
                // the new name.
                GameEntityModel.OwnPlayer.PlayerData = playerData;
            }
            ChangePlayerNameSignal.Dispatch(result);
        }

        private static ChangePlayerNameErrorType Result(DataStatusCodeNetwork statusCode)
        {
            // A missing status code is treated as ERROR_UNDEFINED, which falls to the default case
            // and gives None.
            switch (statusCode == null ? DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED : statusCode.Value)
            {
                case DataStatusCodeNetwork.DataStatusCodeType.OK:
                    return ChangePlayerNameErrorType.Ok;
                case DataStatusCodeNetwork.DataStatusCodeType.BAD_NAME:
                    return ChangePlayerNameErrorType.BadWord;
                case DataStatusCodeNetwork.DataStatusCodeType.INVALID_CHARACTER_TEXT:
                    return ChangePlayerNameErrorType.InvalidCharacters;
                // Both a too long and a too short name map to Limits, so the result cannot tell
                // them apart.
                case DataStatusCodeNetwork.DataStatusCodeType.TEXT_TO_LONG:
                case DataStatusCodeNetwork.DataStatusCodeType.TEXT_TO_SHORT:
                    return ChangePlayerNameErrorType.Limits;
                case DataStatusCodeNetwork.DataStatusCodeType.INVALID_PLAYER_NAME:
                    return ChangePlayerNameErrorType.Exist;
                // Any other code, such as ERROR_UNDEFINED, gives None, which is neither Ok nor a
                // specific error.
                default:
                    return ChangePlayerNameErrorType.None;
            }
        }
    }
}
