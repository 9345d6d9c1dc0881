// Stand-in for System.Globalization.CultureAndRegionInfoBuilder (sysglobl.dll, the Windows custom-culture builder),
// which Mono does not ship. Plain replacement with the members ZalrodexConstants.SetCulture calls: it copies the data
// of the culture and region it is loaded from and lets them be changed; Register cannot install a machine-wide
// culture under Mono, so the culture the system already has under that name stays in force.
namespace System.Globalization
{
    public enum CultureAndRegionModifiers
    {
        None = 0,
        Neutral = 1,
        Replacement = 2
    }

    public sealed class CultureAndRegionInfoBuilder
    {
        public CultureAndRegionInfoBuilder(string cultureName, CultureAndRegionModifiers flags)
        {
            CultureName = cultureName;
            Modifiers = flags;
        }

        public string CultureName { get; }
        public CultureAndRegionModifiers Modifiers { get; }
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
