/*
 * Plain request data that CReqTTWQCheckLimitCommand packs into an SDK message.
 */
using System;

public class CReqTTWQCheckLimit
{
	public string Transparent;
	public uint Uin;
    public int AccountType;
    public int ClientType;
	public int Type;
	public uint Key;
	public int PayForLimit;
}
