namespace CCMCommunication.SerializeClass
{
    /// <summary>
    /// The URLs a terminal blocks (exact or partial) and the ones it always allows.
    /// </summary>
    public class SerializeUrlBlocking : CCMMessage
    {
        public SerializeExactUrl[] ExactUrls;
        public SerializePartialUrl[] PartialUrls;
        public SerializeWhiteUrl[] WhiteUrls;

        public class SerializeExactUrl
        {
            public string Url;
        }

        public class SerializePartialUrl
        {
            public string Url;
        }

        public class SerializeWhiteUrl
        {
            public string Url;
        }
    }
}
