// Stand-in for the Cypress bootloader-host libraries, written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace CyDesigner.Common.Base;

/// <summary>An error, or the Ok value. IsOk does not depend on the code.</summary>
public sealed class CyErr
{
    public static readonly CyErr Ok = new CyErr(0, string.Empty) { IsOk = true };

    public CyErr(string message) : this(0, message) { }

    /// <summary>Message is the format filled with the args (left as given when not a valid format).</summary>
    public CyErr(int code, string format, params object[] args)
    {
        Message = format ?? string.Empty;
        if (args != null && args.Length > 0)
            try { Message = string.Format(CultureInfo.InvariantCulture, Message, args); } catch (FormatException) { }
    }

    public string Message { get; }
    public bool IsOk { get; private set; }
    public bool IsNotOk => !IsOk;
}

/// <summary>Either a value (Error is Ok) or an error (Value is default).</summary>
public sealed class CyRsltOrErr<T>
{
    public CyRsltOrErr(T value) { Value = value; Error = CyErr.Ok; }
    public CyRsltOrErr(CyErr error) { Error = error ?? CyErr.Ok; }
    public T Value { get; }
    public CyErr Error { get; }
}

public static class CyBasic
{
    /// <summary>A new, unstarted thread whose culture and UI culture are invariant.</summary>
    public static Thread CreateThreadWithInvariantCulture(ParameterizedThreadStart start) =>
        new Thread(start) { CurrentCulture = CultureInfo.InvariantCulture, CurrentUICulture = CultureInfo.InvariantCulture };

    /// <summary>Decimal digits, or "0x"/"0X" then hex digits; no sign, no spaces, no overflow.</summary>
    public static bool ParseUnsignedLongStrict(string text, out ulong value)
    {
        value = 0;
        bool hex = text != null && text.Length > 2 && text[0] == '0' && (text[1] | 0x20) == 'x';
        string digits = hex ? text.Substring(2) : text;
        return !string.IsNullOrEmpty(digits) && digits.All(c => hex ? Uri.IsHexDigit(c) : c >= '0' && c <= '9')
            && ulong.TryParse(digits, hex ? NumberStyles.AllowHexSpecifier : NumberStyles.None, CultureInfo.InvariantCulture, out value);
    }
}

/// <summary>The running host application, and settings objects shared across the process.</summary>
public class CyApp
{
    private static readonly Dictionary<Type, object> s_settings = new Dictionary<Type, object>();
    private static volatile CyApp s_current;

    /// <summary>The app made current last (by a host app's constructor), or null.</summary>
    public static CyApp GetCurrentApp() => s_current;

    protected void MakeCurrent() => s_current = this;

    /// <summary>One shared instance per settings type, made on first request.</summary>
    public static T AquireSettings<T>() where T : class, new()
    {
        lock (s_settings)
        {
            if (!s_settings.TryGetValue(typeof(T), out object s)) s_settings.Add(typeof(T), s = new T());
            return (T)s;
        }
    }
}
