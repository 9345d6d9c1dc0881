namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A list request (LIST) and its answer: secret questions, or the login ids still free.
    /// </summary>
    public class CCMList : CCMMessage
    {
        public int ListType;
        public string LoginId;
        public string DOB;
        public string CustomerName;
        public SerializeAvailableLogin[] AvailableLoginList;
        public SerializeSecretQuestion[] SecretQuestionList;
    }
}
