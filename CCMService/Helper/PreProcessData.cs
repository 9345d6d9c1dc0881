namespace CCMService.Helper
{
    /// <summary>
    /// Prepares a value (XML, base64) for a "Key=value&amp;..." form body: "&amp;" and "+" are escaped so that the
    /// value neither splits the body nor loses its plus signs when the page decodes the form. Running it twice
    /// changes nothing more.
    /// </summary>
    public static class PreProcessData
    {
        public static string PrePrcoessString(string xiValue)
        {
            if (string.IsNullOrEmpty(xiValue))
                return xiValue;
            return xiValue.Replace("&", "%26").Replace("+", "%2B");
        }
    }
}
