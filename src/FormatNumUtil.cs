using System.Globalization;

public static class FormatNumUtil
{
    /// <summary>
    /// Groups the digits by thousands with commas, under every culture: 20181123 gives "20,181,123".
    /// </summary>
    public static string MoneyFormatWithComma(long num)
    {
        return num.ToString("#,0", CultureInfo.InvariantCulture);
    }
}
