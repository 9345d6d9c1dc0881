// Stand-in for System.Globalization.CultureAndRegionInfoBuilder and CultureAndRegionModifiers
// (sysglobl.dll, Windows only, not in Mono). It holds the culture and region data that
// ZalrodexConstants.SetCulture fills; Register cannot install a custom culture on this machine,
// so it does nothing and the built-in culture of that name is used.
namespace System.Globalization
{
    public enum CultureAndRegionModifiers { None, Neutral, Replacement }

    public sealed class CultureAndRegionInfoBuilder
    {
        public CultureAndRegionInfoBuilder(string cultureName, CultureAndRegionModifiers flags)
        {
            CultureName = cultureName;
        }

        public string CultureName { get; private set; }
        public string CultureEnglishName { get; set; }
        public string CultureNativeName { get; set; }
        public string RegionEnglishName { get; set; }
        public string RegionNativeName { get; set; }
        public NumberFormatInfo NumberFormat { get; set; }
        public DateTimeFormatInfo GregorianDateTimeFormat { get; set; }

        public void LoadDataFromCultureInfo(CultureInfo culture)
        {
            CultureEnglishName = culture.EnglishName;
            CultureNativeName = culture.NativeName;
            NumberFormat = (NumberFormatInfo)culture.NumberFormat.Clone();
            GregorianDateTimeFormat = (DateTimeFormatInfo)culture.DateTimeFormat.Clone();
        }

        public void LoadDataFromRegionInfo(RegionInfo region)
        {
            RegionEnglishName = region.EnglishName;
            RegionNativeName = region.NativeName;
        }

        public void Register()
        {
        }
    }
}
