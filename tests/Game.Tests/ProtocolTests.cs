/*
 * Checks two wire formats in-process, without starting the host. A TDR game request must pack and
 * unpack to the same move, and the server frame codec must rebuild messages across split reads and
 * reject a damaged checksum. LoginMessage and Encode are the shared helpers: one builds a login
 * frame and the other turns messages into one contiguous run of bytes.
 */
using System;
using proto;
using sellalia;
using Xunit;
using ZalnoMex;

namespace Game.Tests
{
    /// <summary>
    /// The wire formats the jobs rest on: the TDR game request and the PC-server frame.
    /// </summary>
    public class ProtocolTests
    {
        [Fact]
        public void PutStoneRequestPacksAndUnpacksToTheSameMove()
        {
            // Built as ClickBoardCommand builds it; the sync check as TSDKSend fills it.
            ReqMsgTV req = new ReqMsgTV();
            // Type 2 picks the playing member of the request's union, and select returns that
            // member, so the type is set first.
            req.iType = 2;
            TCMD_REQUEST_PLAYING playing = (TCMD_REQUEST_PLAYING)req.stValue.select(req.iType);
            playing.stStone.stPos.X = 3;
            playing.stStone.stPos.Y = 15;
            playing.stStone.bColor = 1;
            playing.stCheckSyn.iSynSeqID = 7;

            byte[] buffer = new byte[1024];
            int used = 0;
            Assert.Equal(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR, req.pack(ref buffer, buffer.Length, ref used, 0));
            Assert.Equal(new byte[] { 0, 0, 0, 2 }, buffer[0..4]); // iType, network byte order

            ReqMsgTV read = new ReqMsgTV();
            int readSize = 0;
            Assert.Equal(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR, read.unpack(ref buffer, used, ref readSize, 0));
            // Unpack must consume exactly the bytes that pack wrote, no more and no less.
            Assert.Equal(used, readSize);
            TCMD_REQUEST_PLAYING move = read.stValue.stREQUEST_PLAYING;
            Assert.Equal(2, read.iType);
            Assert.Equal(new[] { 3, 15, 1, 7 }, new[] { move.stStone.stPos.X, move.stStone.stPos.Y, move.stStone.bColor, move.stCheckSyn.iSynSeqID });
        }

        /// <summary>
        /// Fills a login request that includes a three-byte ciphertext, so decoding checks both a
        /// long field and a byte-array field.
        /// </summary>
        static NetMessage LoginMessage(long uid)
        {
            // As MiscCommands.LoginMessageServerRequest / NetCommands.Send build it.
            LoginMessageServerRequest login = new LoginMessageServerRequest();
            login.login_uid = uid;
            login.client_type = 2;
            login.serverid = 1;
            login.ciphertext = new byte[] { 1, 2, 3 };
            NetMessage message = new NetMessage();
            message.setMsgTypeID((short)MsgTypeID.MTID_CS_LOGIN_MESSAGE_SERVER);
            message.setFlag(0);
            message.setProto(login);
            return message;
        }

        /// <summary>
        /// Writes every message into one encoder, drains it with a single Read into a 4096-byte
        /// buffer, and trims the result to the count read.
        /// </summary>
        static byte[] Encode(params NetMessage[] messages)
        {
            NetMessageEncoder encoder = new NetMessageEncoder();
            foreach (NetMessage m in messages)
            {
                encoder.Write(m);
            }
            byte[] bytes = new byte[4096];
            int count = encoder.Read(bytes, bytes.Length, true);
            return bytes[0..count];
        }

        [Fact]
        public void FramesReadBackAcrossSplitReads()
        {
            byte[] bytes = Encode(LoginMessage(1001), LoginMessage(1002));
            int cut = bytes.Length - 5; // the second frame arrives in two reads
            NetMessageDecoder decoder = new NetMessageDecoder();
            NetMessage message;

            // The first write holds all of frame one and only part of frame two, so one message
            // reads out and the next Read returns false.
            decoder.Write(bytes[0..cut], cut);
            Assert.True(decoder.Read(out message));
            LoginMessageServerRequest first;
            Assert.True(message.getProto(out first));
            Assert.False(decoder.Read(out message));

            // The decoder keeps the partial bytes between writes, and the remaining five bytes
            // complete frame two.
            decoder.Write(bytes[cut..], bytes.Length - cut);
            Assert.True(decoder.Read(out message));
            LoginMessageServerRequest second;
            Assert.True(message.getProto(out second));
            Assert.Equal((int)MsgTypeID.MTID_CS_LOGIN_MESSAGE_SERVER, message.msgTypeID());
            Assert.Equal(new long[] { 1001, 1002 }, new[] { first.login_uid, second.login_uid });
            Assert.Equal(new byte[] { 1, 2, 3 }, second.ciphertext);
        }

        [Fact]
        public void FrameWithBadChecksumIsRefused()
        {
            byte[] bytes = Encode(LoginMessage(1001));
            bytes[bytes.Length - 1] ^= 0x5a; // last byte of the checksum
            NetMessageDecoder decoder = new NetMessageDecoder();
            decoder.Write(bytes, bytes.Length);
            NetMessage message;
            // Both the streaming decoder and a direct extractFromBytes call reject the altered
            // frame.
            Assert.False(decoder.Read(out message));
            Assert.False(new NetMessage().extractFromBytes(bytes, bytes.Length));
        }
    }
}
