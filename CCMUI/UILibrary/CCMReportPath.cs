/*
 * Holds two process-wide static string values. Each starts empty and is returned unchanged until a
 * caller sets it, and nothing here validates them.
 */
namespace CCMUI.UILibrary
{
    public static class CCMReportPath
    {
        private static string m_ReportPath = string.Empty;
        private static string m_ReportPath_common = string.Empty;

        public static string ReportPath
        {
            get { return m_ReportPath; }
            set { m_ReportPath = value; }
        }

        public static string ReportPath_common
        {
            get { return m_ReportPath_common; }
            set { m_ReportPath_common = value; }
        }
    }
}
