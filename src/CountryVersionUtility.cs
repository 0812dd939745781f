using System;

public class CountryVersionUtility
{
    /// <summary>
    /// Whether the country's own version of the app is running.
    /// </summary>
    public static bool CountryVersionIsActive(Country country)
    {
        throw new NotImplementedException("Android and iOS guest logins, the social login, and the account records");
    }
}
