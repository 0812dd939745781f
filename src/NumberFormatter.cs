using System;
using System.Globalization;

public class NumberFormatter
{
    /// <summary>
    /// Groups the digits by three with commas: 20000 gives "20,000".
    /// </summary>
    public static string ValueToStringAddCommaMoney(ulong value)
    {
        return value.ToString("#,0", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The same for chips (isChip) and coins.
    /// </summary>
    public static string ValueToStringAddCommaMoney(ulong value, bool isChip)
    {
        return ValueToStringAddCommaMoney(value);
    }

    /// <summary>
    /// A fraction as a whole percentage: 0.6 gives "60%".
    /// </summary>
    public static string ValueToStringWithPercent(float value)
    {
        return Math.Round(value * 100).ToString(CultureInfo.InvariantCulture) + "%";
    }
}
