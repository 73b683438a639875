/*
 * Attribute that takes a type but stores nothing, so applying it only marks a member.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
