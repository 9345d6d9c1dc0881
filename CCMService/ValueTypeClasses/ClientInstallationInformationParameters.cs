/*
 * Adds two string properties, TotalTerminal and InstallationTerminal, to what CommonParameter
 * provides; both start empty, and their setters store a new value only when it differs, which ends
 * with the same result as plain assignment.
 */
namespace CCMService.ValueTypeClasses
{
    public class ClientInstallationInformationParameters : CommonParameter
    {

        private string totalterminal = string.Empty;
        private string installationterminal = string.Empty;

        public string TotalTerminal
        {
            get
            {
                return totalterminal;
            }
            set
            {
                if (totalterminal != value)
                    totalterminal = value;
            }
        }
        public string InstallationTerminal
        {
            get
            {
                return installationterminal;
            }
            set
            {
                if (installationterminal != value)
                    installationterminal = value;
            }
        }
    }
}
