using ZalnoMex;

namespace ChessSDK
{
    /// <summary>Constants of the game messages that TSDKGameProcess reads and sends.</summary>
    public class TalteTixConstant
    {
        /// <summary>TLV keys (TSOTLVUNIT.nType) of the room notifications; the EM_TLV_* macros.</summary>
        public enum CLIENT_ROOM_TYPE
        {
            CLIENT_ROOM_TYPE_START_GAME_TIME = ZalnoMexMacros.EM_TLV_GAME_START_TIME,
            CLIENT_ROOM_TYPE_ROOMID = ZalnoMexMacros.EM_TLV_GAME_ROUNDID,
        }

        /// <summary>TCMD_REQUEST_SYNGAMESTATUS.iSynType: 1 asks for the whole game state (SynGameStatusCommandRsp).</summary>
        public enum CLIENT_SYN_TYPE
        {
            CLIENT_SYN_ROUNDID = 1,
        }
    }
}
