/*
 * Builds a tool message tagged SYSTEMTOOL that carries a numeric command, and sends it to a named
 * terminal through the shared CommunicationProcessing object. The public Shutdown, Restart and
 * CloseCafeClient wrappers go through one private path. That path sends asynchronously and closes
 * that terminal's connection only when sending succeeded. SendAppCommandToClient sends without
 * returning a result or closing anything.
 */
using CCMCommunication;
using CCMCommunication.SerializeClass;
using CCMDAL;
using CCMEntities;
namespace CCMBusiness
{
    public static class CCMAppToolBO
    {
        /// <summary>
        /// The numeric value is what goes into the message: Shutdown is 1, Restart 2 and
        /// CloseCafeClient 3. ShutDown and CloseCCMClient are second names for 1 and 3, so either
        /// spelling sends the same number.
        /// </summary>
        public enum AppCommand
        {
            Shutdown = 1,
            Restart,
            CloseCafeClient,
            ShutDown = Shutdown,
            CloseCCMClient = CloseCafeClient
        }

        /// <summary>
        /// Uses the plain send call, returns nothing and leaves the terminal's connection open,
        /// unlike the path behind the public wrappers.
        /// </summary>
        public static void SendAppCommandToClient(CCMAppToolBO.AppCommand xiAppCommand, string xiTerminalName)
        {
            SerializeCCMAppTool lSerializeCCMAppTool = new SerializeCCMAppTool();
            lSerializeCCMAppTool.AppCommand = (int)xiAppCommand;
            lSerializeCCMAppTool.Command = "SYSTEMTOOL";
            CommunicationProcessing lCommunicationProcessing = CommunicationProcessing.GetObject();
            lCommunicationProcessing.SendSerializeObjectToClient(lSerializeCCMAppTool, xiTerminalName);
        }

        private static bool CreateAndSendAppCommandToClient(CCMAppToolBO.AppCommand xiAppCommand, string xiTerminalName)
        {
            bool lIsSuccess = true;
            SerializeCCMAppTool lSerializeCCMAppTool = new SerializeCCMAppTool();
            lSerializeCCMAppTool.AppCommand = (int)xiAppCommand;
            lSerializeCCMAppTool.Command = "SYSTEMTOOL";
            CommunicationProcessing lCommunicationProcessing = CommunicationProcessing.GetObject();
            // The result of the asynchronous send decides both the return value and whether the
            // connection is closed.
            lIsSuccess = lCommunicationProcessing.SendAsynSerializeObjectToClient(
                                    lSerializeCCMAppTool, xiTerminalName);
            // Only a successful send closes the client connection. After a failed send, the
            // connection is left as it was and false is returned.
            if(lIsSuccess)
            {
                lCommunicationProcessing.CloseClient(xiTerminalName);
            }
            return lIsSuccess;
        }
        public static bool Shutdown(string xiTerminalName)
        {
            return CreateAndSendAppCommandToClient(CCMAppToolBO.AppCommand.Shutdown, xiTerminalName);
        }

        public static bool Restart(string xiTerminalName)
        {
            return CreateAndSendAppCommandToClient(CCMAppToolBO.AppCommand.Restart, xiTerminalName);
        }

        public static bool CloseCafeClient(string xiTerminalName)
        {
            bool lIsSuccess = CreateAndSendAppCommandToClient(CCMAppToolBO.AppCommand.CloseCafeClient, xiTerminalName);
            // The close is recorded as made from the server by the user logged in; the start is stamped when the client is back.
            if (lIsSuccess)
                CloseCafeClientBO.CreateCloseEntry(GaldaRio.DataType.StringUtils.ObjectToInteger(GaldaRio.Cache.GetFromCache("LoggedInUserId")), xiTerminalName, System.DateTime.Now, System.DateTime.MinValue, true);
            // A false result means neither the close nor the close entry happened.
            return lIsSuccess;
        }
    }
}
