/*
 * Checks the key builders: months give N_month and chat words give chat_fixed_words_N, while 0, 13
 * and 10 give null.
 */
using Xunit;

public class KeyTests
{
    [Fact]
    public void MonthAndChatWordKeysOnlyInRange()
    {
        Assert.Equal("3_month", LocalizeCommonKey.GetMonthKey(3));
        Assert.Equal("12_month", LocalizeCommonKey.GetMonthKey(12));
        Assert.Null(LocalizeCommonKey.GetMonthKey(0));
        Assert.Null(LocalizeCommonKey.GetMonthKey(13));
        Assert.Equal("chat_fixed_words_9", LocalizeCommonKey.GetChatCommonWordKey(9));
        Assert.Null(LocalizeCommonKey.GetChatCommonWordKey(0));
        Assert.Null(LocalizeCommonKey.GetChatCommonWordKey(10));
    }
}
