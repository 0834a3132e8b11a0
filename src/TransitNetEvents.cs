/*
 * Receives messages from the transit server and unwraps the transit packet, passing the inner
 * message ID and payload bytes in turn to the bet, relation chain and other handlers, each of
 * which skips IDs it has no case for. upPack gives those handlers protobuf deserialization that
 * reports failure through its return value instead of throwing.
 */
using System;
using System.IO;
using proto;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using sellalia;
using strange.extensions.mediation.impl;


public class TransitNetEvents
{
    BetNetEvents _BetNetEvents = new BetNetEvents();
    RelationChainNetEvents _RelationChainNetEvents = new RelationChainNetEvents();
    TransitOtherNetEvents _TransitOtherNetEvents = new TransitOtherNetEvents();

    public TransitNetEvents()
    {

    }

    /// <summary>
    /// Only the transit packet ID is handled; any other outer ID is logged and dropped, as is a
    /// packet whose body getProto cannot read.
    /// </summary>
    public void Dispatch(NetMessage message)
    {
        sellalia.MsgTypeID msgType = (sellalia.MsgTypeID)message.msgTypeID();
        Log.Info(string.Format("Receive From Transit Server: {0},{1}", msgType, (int)msgType));
        switch (msgType)
        {
            case sellalia.MsgTypeID.MTID_SC_SEND_TO_TRANSIT_CLIENT:
                {
                    proto.TransitProtocol response;
                    if (message.getProto<proto.TransitProtocol>(out response))
                    {
                        onReceiveTransitProtocol(response);
                    }
                    break;
                }
        }
    }

    public void onReceiveTransitProtocol(TransitProtocol response)
    {
        Log.Info(string.Format("onReceiveTransitProtocol: {0},{1}", (sellalia.MsgTypeID)response.main_buffer.msgid, response.main_buffer.msgid));
        // All three handlers receive every inner message, and TransitOtherNetEvents runs last,
        // also forwarding the ID to EventManager listeners.
        _BetNetEvents.Dispatch((sellalia.MsgTypeID)response.main_buffer.msgid, response.main_buffer.protocol);
        _RelationChainNetEvents.Dispatch((sellalia.MsgTypeID)response.main_buffer.msgid, response.main_buffer.protocol);
        _TransitOtherNetEvents.Dispatch((sellalia.MsgTypeID)response.main_buffer.msgid, response.main_buffer.protocol);
    }
    /// <summary>
    /// Catches and logs deserialization exceptions, and then returns false with default(T), which
    /// is null for class types.
    /// </summary>
    public static bool upPack<T>(out T response, byte[] bytes)
    {
        try
        {
            MemoryStream ms = new MemoryStream(bytes);
            response = ProtoBuf.Serializer.Deserialize<T>(ms);
            return true;
        }
        catch (System.Exception e)
        {
            Log.Info("upPack error\n" + e.ToString());
            response = default(T);
            return false;
        }
    }

    /// <summary>
    /// A non-generic form for a type known only at run time; a failure is logged as an error and
    /// yields null.
    /// </summary>
    public static bool upPack(Type classType, out object response, byte[] bytes)
    {
        try
        {
            MemoryStream ms = new MemoryStream(bytes);
            response = ProtoBuf.Serializer.Deserialize(classType, ms);
            return true;
        }
        catch (System.Exception e)
        {
            Log.Error("upPack error\n" + e.ToString());
            response = null;
            return false;
        }
    }
}
