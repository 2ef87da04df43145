/*
 * String extensions that apply a fixed table of six resource-string replacements, reverse them
 * with the same pairs swapped, or strip every match of a resource regex pattern.
 */
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// 字符串格式转换扩展方法
/// </summary>
static class StringExtensions
{
    /// <summary>
    /// 按替换表正向替换字符串中的字符
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string SwapForward(this string str)
    {
        if (!string.IsNullOrEmpty(str))
        {
            // Each Replace sees the output of the previous one, so the order of the six pairs
            // matters and is repeated in SwapBack.
            str = str.Replace(ResourceStrings.GetString(152875910), ResourceStrings.GetString(152894458));
            str = str.Replace(ResourceStrings.GetString(152875918), ResourceStrings.GetString(152894449));
            str = str.Replace(ResourceStrings.GetString(152875958), ResourceStrings.GetString(152875966));
            str = str.Replace(ResourceStrings.GetString(152875949), ResourceStrings.GetString(152894439));
            str = str.Replace(ResourceStrings.GetString(152875989), ResourceStrings.GetString(152875997));
            str = str.Replace(ResourceStrings.GetString(152894213), ResourceStrings.GetString(152894405));
            return str;
        }
        else
        {
            // Null and empty input both give string.Empty, never null.
            return string.Empty;
        }
    }

    /// <summary>
    /// 按替换表反向还原字符串中的字符
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string SwapBack(this string str)
    {
        if (!string.IsNullOrEmpty(str))
        {
            // Same pairs in the same order with source and target swapped, so any target text
            // already present before SwapForward is changed as well.
            str = str.Replace(ResourceStrings.GetString(152894458), ResourceStrings.GetString(152875910));
            str = str.Replace(ResourceStrings.GetString(152894449), ResourceStrings.GetString(152875918));
            str = str.Replace(ResourceStrings.GetString(152875966), ResourceStrings.GetString(152875958));
            str = str.Replace(ResourceStrings.GetString(152894439), ResourceStrings.GetString(152875949));
            str = str.Replace(ResourceStrings.GetString(152875997), ResourceStrings.GetString(152875989));
            str = str.Replace(ResourceStrings.GetString(152894405), ResourceStrings.GetString(152894213));
            return str;
        }
        else
        {
            return string.Empty;
        }
    }

    public static string RemoveMatches(this String str)
    {
        // The pattern is built on each call; a null str makes Regex.Replace throw
        // ArgumentNullException, unlike the swap methods.
        var regex = new System.Text.RegularExpressions.Regex(ResourceStrings.GetString(152875977));
        return regex.Replace(str, String.Empty);
    }
}
