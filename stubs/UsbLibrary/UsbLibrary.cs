// Stand-in for "UsbLibrary", the third-party USB HID component (the CodeProject UsbHidPort, with its spelling
// "Recieved") that ControllerUsbHid (src/BelleNor.ShopUserPc/Controller/ControllerUsbHid.cs) uses to read a USB caller-ID box.
// The real component watches WM_DEVICECHANGE through RegisterHandle/ParseMessages and reads HID reports of the device
// with VendorId/ProductId. No such device is present here: CheckDevicePresent finds none and raises
// OnSpecifiedDeviceRemoved, as the real component does when the specified device is absent, and no report is ever read.
// Only a test's own call raises the data event: SimulateDataReceived(report) delivers one HID report (byte 0 is the
// report id, as in the real component's DataRecievedEventArgs.data) through OnDataRecieved.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        public readonly byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class UsbHidPort : Component
    {
        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;
        public event EventHandler OnDataSend;

        public UsbHidPort(IContainer container)
        {
            container?.Add(this);
        }

        public int VendorId { get; set; }

        public int ProductId { get; set; }

        /// <summary>Registers the window whose WM_DEVICECHANGE messages ParseMessages is given (nothing to keep here).</summary>
        public void RegisterHandle(IntPtr _handle)
        {
        }

        public bool UnregisterHandle()
        {
            return true;
        }

        /// <summary>Looks for the device VendorId/ProductId. None is attached here, so it reports the device removed.</summary>
        public void CheckDevicePresent()
        {
            OnSpecifiedDeviceRemoved?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Handles WM_DEVICECHANGE of the registered window: re-checks for the device on arrival/removal.</summary>
        public void ParseMessages(ref Message m)
        {
            const int WM_DEVICECHANGE = 0x0219;
            const int DBT_DEVICEARRIVAL = 0x8000;
            const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
            if (m.Msg != WM_DEVICECHANGE)
            {
                return;
            }
            int _event = m.WParam.ToInt32();
            if (_event == DBT_DEVICEARRIVAL)
            {
                OnDeviceArrived?.Invoke(this, EventArgs.Empty);
                CheckDevicePresent();
            }
            else if (_event == DBT_DEVICEREMOVECOMPLETE)
            {
                OnDeviceRemoved?.Invoke(this, EventArgs.Empty);
                CheckDevicePresent();
            }
        }

        /// <summary>For tests: delivers one HID input report (byte 0 = report id) as the device would, raising OnDataRecieved.</summary>
        public void SimulateDataReceived(byte[] _report)
        {
            OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(_report));
        }
    }
}
