namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// A forgotten password: the secret question and its answer.
    /// </summary>
    public class SerializeForgotPassword : CCMMessage
    {
        public string LoginId;
        public string QuestionText;
        public string AnswerText;
    }
}
