using System;
using System.Threading.Tasks;
using GateRelay;
using WelraRix.GateController.GUI;

namespace WelraRix.GateController.Helpers
{
    /// <summary> Drives the gate through its relay: open, close, open then close, and toggle. </summary>
    public class GateControlHelper
    {
        public event EventHandler<GateEventArgs> GateStatusChange;

        public class GateEventArgs : EventArgs
        {
            public string Message { get; set; }
        }

        private RelayBoard Relay { get; set; }
        private string GateName { get; set; }
        public bool GateIsOpen { get; private set; }

        public void Initialise(AppSettings settings)
        {
            GateName = settings.GateName;
            Relay = new RelayBoard(GateName);
        }

        public void OpenGate()
        {
            Relay.Open();
            GateIsOpen = true;
            RaiseStatus(string.Format("Gate '{0}' opened", GateName));
        }

        public void CloseGate()
        {
            Relay.Close();
            GateIsOpen = false;
            RaiseStatus(string.Format("Gate '{0}' closed", GateName));
        }

        /// <summary> Opens the gate now and closes it after the delay, without holding up the caller. </summary>
        public void OpenCloseGate(int delayMilliseconds)
        {
            OpenGate();
            Task.Delay(Math.Max(0, delayMilliseconds)).ContinueWith(t => CloseGate());
        }

        public void ToggleGateState()
        {
            if (GateIsOpen)
                CloseGate();
            else
                OpenGate();
        }

        private void RaiseStatus(string message)
        {
            GateStatusChange?.Invoke(this, new GateEventArgs { Message = message });
        }
    }
}
