/*
 * Handles the reply to a game-record fetch. The returned title and SGF entries are passed to
 * ChessBookManage's favorites data, and the first SGF is written to disk as "<chess ID>.sgf"; it
 * is gunzipped first when the fetch-SGF flag is set. Next, the code works out which player in
 * AppData's chessbook is the viewer and which is the opponent, and dispatches a header request
 * naming both. Last, if an SGF arrived, its path is stored in AppData and the record scene opens.
 */
using RenviNor;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using System.Text;
using System;
using System.IO;
using System.IO.Compression;

public class FetchPlayerChessRspCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.T2UMsgFetchPlayerChess rsp = (RenviNor.T2UMsgFetchPlayerChess)evt.data;
        Log.Info("FetchPlayerChessRspCommand" + rsp.iResultID);

        T2UMsgFetchPlayerChessRsp pRsp = new T2UMsgFetchPlayerChessRsp();
        pRsp.iResultID = rsp.iResultID;
        pRsp.nDescLen = rsp.nDescLen;
        pRsp.szDesc = System.Text.Encoding.UTF8.GetString(rsp.szDesc, 0, (int)pRsp.nDescLen);

        pRsp.iFetchType = rsp.dwFetchType;

        ChessBookManage chessbook = SingletonBase<ChessBookManage>.instance;
        chessbook.GetFaverateDate().iChessTitleNum = rsp.iChessTitleNum;
        chessbook.GetFaverateDate().iChessSgfNum = rsp.iChessSgfNum;
        chessbook.GetFaverateDate().AddQueryChessTitle(rsp.astChessTitle, true);
        chessbook.GetFaverateDate().AddQueryChessSgf(rsp.astChessSgf, true);

        if (rsp.iChessSgfNum > 0)
        {
            byte[] src = rsp.astChessSgf[0].szChessSgf;
            // Only the first iChessSgfLen bytes of the fixed buffer hold data. For example, a
            // length of 300 copies bytes 0–299 into bs, and a length larger than the buffer makes
            // Array.Copy throw.
            byte[] bs = new byte[rsp.astChessSgf[0].iChessSgfLen];
            System.Array.Copy(src, 0, bs, 0, rsp.astChessSgf[0].iChessSgfLen);
            byte[] desData;

            // With the SGF flag set, the payload is gzip text; it is decompressed to a string and
            // re-encoded as UTF-8 before writing. Otherwise the raw bytes are written as they are.
            if ((rsp.dwFetchType & (uint)EnumFetchChessFlag.E_FCF_FETCH_SGF) > 0)
            {
                string strContent = Common.GzpDecompress(bs);
                desData = Encoding.UTF8.GetBytes(strContent);
            }
            else
            {
                desData = bs;
            }

            FileManager.CreateModelFile(FileManager.GetChessPath(), rsp.astChessSgf[0].ullChessID.ToString() + ".sgf", desData, desData.Length);
        }

        Chessbook pChessbook = SingletonBase<AppData>.instance.GetChessbookInfo();
        Log.Info("FetchPlayerChessRspCommand chess count" + pChessbook.iPlayerNum);
        GetChessHeaderReq req = new GetChessHeaderReq();
        bool bSelfPlayer = false;
        // This first pass only checks whether the logged-in UIN is among the chessbook players,
        // and the answer decides which event receives the request.
        for (int i = 0; i < pChessbook.iPlayerNum; i++)
        {
            if (pChessbook.m_chessboolPlayerInfo[i].dwUin == PlayerLoginDataMgr.GetInstance().GetLoginDataUin())
            {
                bSelfPlayer = true;
                break;
            }
        }
        if (bSelfPlayer)
        {
            // Every player whose UIN differs from the logged-in one is written as the opponent, so
            // with more than two players the last such entry wins.
            for (int i = 0; i < pChessbook.iPlayerNum; i++)
            {
                if (pChessbook.m_chessboolPlayerInfo[i].dwUin != PlayerLoginDataMgr.GetInstance().GetLoginDataUin())
                {
                    req.otherUin = pChessbook.m_chessboolPlayerInfo[i].dwUin;
                    req.otherAccount = pChessbook.m_chessboolPlayerInfo[i].iAccount;
                }
                else
                {
                    req.slefUin = pChessbook.m_chessboolPlayerInfo[i].dwUin;
                    req.slefAccount = pChessbook.m_chessboolPlayerInfo[i].iAccount;
                }
            }
            dispatcher.Dispatch(ChessBookListCommandEvent.GetChessHeaderUrlReqCmd, req);
        }
        else
        {
            // When the viewer did not play in this game, playerclienttype 0 treats seat 1 as self
            // and any other value treats seat 0 as self. Both slots are read, so the chessbook
            // must hold at least two players.
            if (GlobalView.Instance.playerclienttype == 0)
            {
                req.otherUin = pChessbook.m_chessboolPlayerInfo[0].dwUin;
                req.otherAccount = pChessbook.m_chessboolPlayerInfo[0].iAccount;
                req.slefUin = pChessbook.m_chessboolPlayerInfo[1].dwUin;
                req.slefAccount = pChessbook.m_chessboolPlayerInfo[1].iAccount;
            }
            else
            {
                req.otherUin = pChessbook.m_chessboolPlayerInfo[1].dwUin;
                req.otherAccount = pChessbook.m_chessboolPlayerInfo[1].iAccount;
                req.slefUin = pChessbook.m_chessboolPlayerInfo[0].dwUin;
                req.slefAccount = pChessbook.m_chessboolPlayerInfo[0].iAccount;
            }
            dispatcher.Dispatch(GlobalCommandEvent.GetChessHeaderUrlReqCmd, req);
        }
        
        if (rsp.iChessSgfNum > 0)
        {
            SingletonBase<AppData>.instance.SetChessName(FileManager.GetChessPath() + rsp.astChessSgf[0].ullChessID.ToString() + ".sgf");
            SceneManager.Instance.CreatScene("ScenePrefab/RecordScene");
        }
    }

    /// <summary>
    /// Inflates a gzip byte array by reading 1024-byte blocks into a growing MemoryStream until
    /// Read returns 0, then returns the collected bytes. Invalid gzip data makes GZipStream throw.
    /// </summary>
    static public byte[] Decompress(byte[] zippedData)
    {
        MemoryStream ms = new MemoryStream(zippedData);
        GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress);
        MemoryStream outBuffer = new MemoryStream();
        byte[] block = new byte[1024];
        while (true)
        {
            int bytesRead = compressedzipStream.Read(block, 0, block.Length);
            if (bytesRead <= 0)
                break;
            else
                outBuffer.Write(block, 0, bytesRead);
        }
        compressedzipStream.Close();
        return outBuffer.ToArray();
    }
}
