/*
 * Method-only marker attribute; the Type argument is accepted but never stored.
 */
using System;
namespace IIPSMobile
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PufferMonoPInvokeCallbackAttribute : Attribute
    {
        public PufferMonoPInvokeCallbackAttribute(Type t) { }
    }
}
