public class CountryVersionUtility
{
    /// <summary>
    /// Whether the country has a version of its own in the configs.
    /// </summary>
    public static bool CountryVersionIsActive(Country country)
    {
        return country != Country.Unknown && !string.IsNullOrEmpty(MonoBehaviorSingleton<Configs>.Instance.GetAppNameFromCountry(country));
    }
}
