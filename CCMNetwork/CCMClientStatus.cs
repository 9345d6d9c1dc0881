using System.Net.Sockets;

namespace CCMNetwork
{
	/// <summary>
	/// Possible CCMClient status.
	/// </summary>
	internal enum CCMClientStatus
	{
		/// <summary>
		/// Explicit values; callbacks switch on these members.
		/// </summary>
		Connected = 0,
		Disconnected = 1,
		DataReceived = 2,
		DataSent = 3,
		IPConfilict = 4
	}
}
