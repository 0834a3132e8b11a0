/*
 * Builds a country's flag icon ID by appending the enum's integer value to a fixed prefix.
 */
using sellalia;

public class GlobalResManager
{
    public static string UICSM_GetCountryIconID(CountryCode nCountry)
    {
        return "national_flag_" + (int)nCountry;
    }
}
