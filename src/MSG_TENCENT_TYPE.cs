/// <summary>
/// Ids of the protobuf messages sent through TSDKService.OnPBMessage. The relation-chain request
/// has the value of UnityToTSDK.FetchRelationChain.
/// </summary>
public enum MSG_TENCENT_TYPE
{
    MSG_RELATION_CHAIN_REQUEST = 701,
}
