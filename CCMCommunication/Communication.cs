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
    /// Customer types as the terminal and the login handlers exchange them (CType). They are the ids of tMCustomerType,
    /// which the login sends as they are: 1 the registered user, who pays as a guest; 2 the member; 3 the user the
    /// server, a walk-in or a ticket made, who is let in by the server (token, assignment, ticket) and never by login id
    /// and password (the login query and the secret-question query leave type 3 out; TempSessionBO matches a type 3
    /// session by customer alone).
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
