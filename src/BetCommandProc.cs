/*
 * Strange event commands for live betting. Each request command unpacks evt.data and forwards it
 * to NetCommandsFactory's BetCommands, except bet history, which marshals a CGI request struct
 * into unmanaged memory for TSDKService. Each response command casts evt.data to its protobuf or
 * string reply and checks error_code. It then copies the results into the GuessData singleton or a
 * view and raises a WEventType through EventManager so views can redraw. Request and response
 * commands share no state except GuessData, so a reply's effect depends on what GuessData holds
 * when it arrives, not when the request left.
 */
using System;
using System.Collections.Generic;

using strange.extensions.command.impl;
using sellalia;
using strange.extensions.context.api;
using RenviNor;
using System.Runtime.InteropServices;

public class BetPersonalInfoRequestCommand : EventCommand
{
    public override void Execute()
    {
        // evt.data must be a boxed int; any other payload makes the unboxing cast throw
        // InvalidCastException.
        int RoomId = (int)evt.data;
        Log.Info("BetPersonal send" + RoomId);
        SingletonBase<NetCommandsFactory>.instance.BetCommands.requestBetPersonalInfo(RoomId);
    }

}

public class BetPersonalInfoResponseCommand : EventCommand
{
    public override void Execute()
    {
        proto.BetStagePersonalInfoResponse data = (proto.BetStagePersonalInfoResponse)evt.data;
    }
}



public class BetRatioRequestCommand : EventCommand
{
    public override void Execute()
    {
        int RoomId = (int)evt.data;
        Log.Info("BetRatio==" + RoomId);
        // When isMingju is true, room 0 is requested in place of RoomId. isMingju reads the live
        // room's player nicknames, so a live room must exist when this runs.
        if (SingletonBase<GuessData>.instance.isMingju == false)
            SingletonBase<NetCommandsFactory>.instance.BetCommands.requestBetRatio(RoomId);
        else
            SingletonBase<NetCommandsFactory>.instance.BetCommands.requestBetRatio(0);

    }

}

public class BetRatioResponseCommand : EventCommand
{

    public override void Execute()
    {
        proto.BetRatioResponse response = (proto.BetRatioResponse)evt.data;
        Log.Info("stage=" + response.stage);
        if (response.error_code == 0)
        {
            // Only a zero error_code updates the ratio display and roombet; any other code is just
            // logged, leaving the previous values in place.
            LiveView.Instance.UpdateRatio(response.white_total.Value, response.black_total.Value, response.support_side.Value);
			SingletonBase<GuessData>.instance.roombet = response.support_side.Value;
			Log.Info("GuessData.instance.roombet" + SingletonBase<GuessData>.instance.roombet);
        }
        else
        {
            Log.Error("BetRatio reponse==" + response.error_code);
        }
    }

}

public class BetStageDetailRequestCommand : EventCommand
{
    public override void Execute()
    {
        int RoomId = (int)evt.data;
        // The arguments 0 and 100 are passed unchanged whatever room is requested.
        SingletonBase<NetCommandsFactory>.instance.BetCommands.requestBetStageDetail(RoomId, 0, 100);
    }

}

public class BetStageDetailResponseCommand : EventCommand
{

    public override void Execute()
    {
        proto.RoomBetStageDetailResponse data =
            (proto.RoomBetStageDetailResponse)evt.data;
        if (data != null)
        {
            Log.Warning("data.error_code=" + data.error_code);
            if (data.error_code == 0)
            {
                #region
                // New lists are assigned instead of clearing the old ones, so code still holding
                // the previous Wlists or Blists keeps the earlier entries.
                SingletonBase<GuessData>.instance.Wlists = new List<Guessr>();
                for (int i = 0; i < data.whiteFans.Count; i++)
                {
                    int type = (int)data.whiteFans[i].client_type;
                    Guessr guessr = new Guessr(type, data.whiteFans[i].nickname, data.whiteFans[i].betMoney);
                    SingletonBase<GuessData>.instance.Wlists.Add(guessr);
                }
                #endregion
                #region
                SingletonBase<GuessData>.instance.Blists = new List<Guessr>();
                for (int i = 0; i < data.blackFans.Count; i++)
                {
                    Guessr guessr = new Guessr(data.blackFans[i].client_type.Value, data.blackFans[i].nickname, data.blackFans[i].betMoney);
                    SingletonBase<GuessData>.instance.Blists.Add(guessr);
                }
                #endregion
                // ShowAllList is sent only after both lists are rebuilt, so listeners see white
                // and black supporters from the same response.
                SingletonBase<EventManager>.instance.Send(WEventType.ShowAllList);
            }
            else
            {
                Log.Error("BetStageDetail error=" + data.error_code);
            }
        }
        else
        {
            Log.Error("data ==null");
        }





    }
}

public class BetSummary2RequestCommand : EventCommand
{
    public override void Execute()
    {
        int Range = (int)evt.data;
        RalmevelLog.ShowLog("send range =" + Range);

        // Same rule as BetRatioRequestCommand: when isMingju is true, the range sent is 0
        // regardless of evt.data.
        if (SingletonBase<GuessData>.instance.isMingju == false)
            SingletonBase<NetCommandsFactory>.instance.BetCommands.requestBetSummary2(Range);
        else
            SingletonBase<NetCommandsFactory>.instance.BetCommands.requestBetSummary2(0);
    }
}

public class BetSummary2ResponseCommand : EventCommand
{
    public override void Execute()
    {
        RalmevelLog.ShowLog("BetSummary2ResponseCommand start");
        proto.BetSummary2Response response =
            (proto.BetSummary2Response)evt.data;
        if (response == null)
        {
            Log.Error("response == null");
            return;
        }


        if (response.error_code == 0)
        {
            //拿到各个区间的投注详细
            RangeInfo ri1 = new RangeInfo();

            // Only bet_summary[0] is read, so a successful response must carry at least one
            // summary entry or the indexer throws.
            Log.Info("white_total==" + response.bet_summary[0].white_total);
            ri1.WGuessMoney = response.bet_summary[0].white_total;
            ri1.BGuessMoney = response.bet_summary[0].black_total;
            ri1.WGuessPeoNum = response.bet_summary[0].whitecount;
            ri1.BGuessPeoNum = response.bet_summary[0].blackcount;
            // Odds are cut to two decimals, not rounded: 1.876 becomes (int)187.6 = 187, then
            // 1.87.
            ri1.WMultiple = GuessData.ChangeTwo(response.bet_summary[0].white_odd);
            ri1.BMultiple = GuessData.ChangeTwo(response.bet_summary[0].black_odd);


            int Wcount = response.bet_summary[0].whiteFans.Count;
            ri1.WSupprots = new List<Guessr>();
            for (int i = 0; i < Wcount; i++)
            {
                int type = (int)response.bet_summary[0].whiteFans[i].client_type;
                Guessr guessr = new Guessr(type, response.bet_summary[0].whiteFans[i].nickname, response.bet_summary[0].whiteFans[i].betMoney);
                ri1.WSupprots.Add(guessr);

            }


            int Bcount = response.bet_summary[0].blackFans.Count;
            ri1.BSupprots = new List<Guessr>();
            for (int i = 0; i < Bcount; i++)
            {
                Guessr guessr = new Guessr((int)response.bet_summary[0].blackFans[i].client_type, response.bet_summary[0].blackFans[i].nickname, response.bet_summary[0].blackFans[i].betMoney);
                ri1.BSupprots.Add(guessr);
            }

            ri1.money = response.amount.Value;
            ri1.getMoney = response.expecting_amount.Value;
            ri1.isGuessBlack = response.bet_black.Value;
            ri1.RemainingNum = response.remainder_times.Value;

            // ClickRange is read when the reply arrives, not when the request was sent. It must be
            // 0 to 2, because GuessData.Init creates three slots. The same object also becomes the
            // current RangeInfo before ShowBetInfo is sent.
            SingletonBase<GuessData>.instance.infos[SingletonBase<GuessData>.instance.ClickRange] = ri1;
            SingletonBase<GuessData>.instance.RangeInfo = ri1;


            SingletonBase<EventManager>.instance.Send(WEventType.ShowBetInfo);
        }
        else
        {
            Log.Error("BetSummary2ResponseCommand response.error_code=" + response.error_code);
        }

    }

}

public class MyBetHistoryRequestCommand : EventCommand
{
    public override void Execute()
    {
        int optype = (int)evt.data;
        // The user id from BetCommands.getUid is sent as a string together with the op type taken
        // from evt.data.
        U2TMsgCGIReq req = CGIMaker.MyBetHistoryRequest(SingletonBase<NetCommandsFactory>.instance.BetCommands.getUid().ToString(),optype);
        int reqSize = Marshal.SizeOf(req);
        // The struct is copied into unmanaged memory only for the duration of OnTSDKMessage and is
        // freed right after that call returns.
        IntPtr reqIntPtr = Marshal.AllocHGlobal(reqSize);
        Marshal.StructureToPtr(req, reqIntPtr, false);
        int ret = TSDKService.OnTSDKMessage(reqSize, reqIntPtr);
        Marshal.FreeHGlobal(reqIntPtr);
        Log.Info("MyBetHistoryRequestCommand");
    }
}

public class MyBetHistoryResponseCommand : EventCommand
{
    public override void Execute()
    {
        string resp = (string)evt.data;
        // When no MyGuessView instance exists, the reply string is neither parsed nor stored; it
        // is dropped.
        if (MyGuessView.Instance != null)
        {
            CGIMaker.ParseMyBetHistoryResponse(resp);
            MyGuessView.Instance.responseHistoryGuessList();
        }
    }
}
