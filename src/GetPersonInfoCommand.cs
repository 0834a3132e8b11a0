/*
 * Reads the destination UIN from the event's QueryPersonInfoStruct and asks UserInfoData to look
 * it up, passing the UIN as a decimal string.
 */
using System;
using RenviNor;
using strange.extensions.command.impl;

public class GetPersonInfoCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.QueryPersonInfoStruct messageInfo = (RenviNor.QueryPersonInfoStruct)evt.data;
        Int64 uin = messageInfo.iDstUin;
        SingletonBase<UserInfoData>.instance.QueryPersonInfo(uin.ToString());
    }
}
