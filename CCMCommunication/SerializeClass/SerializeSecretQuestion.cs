namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// One secret question.
    /// </summary>
    public class SerializeSecretQuestion
    {
        public int QuestionId;
        public string QuestionText;
    }
}
