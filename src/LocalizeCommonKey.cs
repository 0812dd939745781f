/*
 * Builds formatted key strings for months and numbered chat phrases from fixed patterns, returning
 * null for indexes outside the allowed ranges.
 */
using UnityEngine;


public class LocalizeCommonKey
{
    // 月 {0}_month
    public const string monthX = "{0}_month";

    // 聊天的固定词汇 chat_fixed_words_{0}
    public const string chatCommonWords = "chat_fixed_words_{0}";

    /// <summary>
    /// The highest chat phrase index accepted, counting from 1.
    /// </summary>
    public const int wordsCounts = 9;

    public static string GetMonthKey(int monthValue)
    {
        string key = null;
        // Example: 3 becomes "3_month". Values of 0 or 13 return null, so callers must handle a
        // missing key.
        if (monthValue >= 1 && monthValue <= 12)
        {
            key = string.Format(monthX, monthValue);
        } 
        return key;
    }
    public static string GetChatCommonWordKey(int index)
    {
        string key = null;
        // Valid indexes run from 1 to 9. For example, 4 gives "chat_fixed_words_4", and 0 or 10
        // give null.
        if (index >= 1 && index <= wordsCounts)
        {
            key = string.Format(chatCommonWords, index);
        }
        return key;
    }
     
}
