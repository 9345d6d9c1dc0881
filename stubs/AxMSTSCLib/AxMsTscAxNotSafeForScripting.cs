// Stand-in for AxMSTSCLib (the aximp wrapper of the Windows Remote Desktop ActiveX control, mstscax.dll), which
// neither Mono nor Linux has. Plain replacement with the members RemoteView calls: it holds the settings it is given
// and, having no remote desktop engine, answers Connect by raising OnDisconnected (reason 516: no connection made).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxMSTSCLib
{
    public delegate void IMsTscAxEvents_OnDisconnectedEventHandler(object sender, IMsTscAxEvents_OnDisconnectedEvent e);

    public class IMsTscAxEvents_OnDisconnectedEvent
    {
        public int discReason;
        public IMsTscAxEvents_OnDisconnectedEvent(int discReason) { this.discReason = discReason; }
    }

    public class AxMsTscAxNotSafeForScripting : Control, ISupportInitialize
    {
        /// <summary>Disconnect reason of a connection that could not be made.</summary>
        public const int ConnectionFailed = 516;

        public event EventHandler OnConnected;
        public event EventHandler OnLoginComplete;
        public event IMsTscAxEvents_OnDisconnectedEventHandler OnDisconnected;

        public AxHost.State OcxState { get; set; }
        public string Server { get; set; }
        public string UserName { get; set; }
        public short Connected { get; private set; }

        public void Connect()
        {
            Connected = 0;
            OnDisconnected?.Invoke(this, new IMsTscAxEvents_OnDisconnectedEvent(ConnectionFailed));
        }

        public void Disconnect()
        {
            Connected = 0;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
