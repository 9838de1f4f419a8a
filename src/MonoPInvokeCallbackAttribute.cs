/*
 * An attribute that takes a type and stores nothing.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    { }
}
