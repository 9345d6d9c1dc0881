namespace CCMCommunication
{
    /// <summary>
    /// Command names the server puts in the messages it sends; the terminal reads the same text.
    /// </summary>
    public static class Communication
    {
        public const string COMMAND_LOGIN = "LOGIN";
        public const string COMMAND_TEMPLOGIN = "TEMPLOGIN";
        public const string COMMAND_RELOGIN = "RELOGIN";
        public const string COMMAND_ASSIGNTERMINAL = "ASSIGNTERMINAL";
    }

    /// <summary>
    /// Commands the server sends on its own: DATASYNC carries the settings to every terminal,
    /// SERVERIPSEEK tells the terminals (by UDP broadcast) where the server is.
    /// </summary>
    public enum ServerCommands
    {
        DATASYNC,
        SERVERIPSEEK
    }

    /// <summary>
    /// Customer types as the terminal and the login handlers exchange them (CType).
    /// </summary>
    public enum CustomerTypes
    {
        Guest = 1,
        Member = 2,
        Token = 3
    }

    /// <summary>
    /// Status of a login answer.
    /// </summary>
    public enum CustomerLoginMessageStatus
    {
        Success = 0
    }
}
