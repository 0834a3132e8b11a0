// Stand-in for the Tss anti-cheat SDK: TssSdk (user info handed to the SDK; there is no anti-cheat
// service here, so it is dropped) and TssSdtDataTypeFactory, which gives the keys the TssSdt* value
// holders mask their values with.
using System;

public static class TssSdk
{
    public enum EENTRYID
    {
        ENTRY_ID_QQ = 1,
        ENTRY_ID_WX = 2,
    }

    public static void TssSdkSetUserInfoEx(EENTRYID entryId, string openId, string appId, uint worldId, string roleId)
    {
    }
}

public static class TssSdtDataTypeFactory
{
    private static readonly Random random = new Random();

    public static int GetIntXORKey() { return random.Next(); }

    public static long GetLongXORKey() { return random.NextInt64(); }

    public static ulong GetUlongXORKey() { return (ulong)random.NextInt64(); }

    // Float and double are masked by adding the key; any key but 0 would round the value it hides.
    public static float GetFloatXORKey() { return 0f; }

    public static double GetDoubleXORKey() { return 0d; }
}
