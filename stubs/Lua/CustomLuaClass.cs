// Stand-in for the SLua binding's [CustomLuaClass] mark (SettingView.cs carries it). There is no Lua
// here, so nothing reads the mark.
using System;

namespace SLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum)]
    public class CustomLuaClassAttribute : Attribute { }
}
