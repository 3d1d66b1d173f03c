// Stand-in for the tlbimp interop of HHD Software's "Serial Port Monitoring Control" (COM type library hhdspmcLib),
// a commercial Windows driver that ControllerOrderInputParsingEnvCheck
// (src/BelleNor.ShopUserPc/Controller/ControllerOrderInputParsingEnvCheck.cs) uses to learn which process holds
// a COM port. The driver is not here: the monitor can be created, InstallLicense always refuses (no licence is
// accepted here, so the environment check ends with its own "라이센스 등록 실패..."), and Devices lists no monitored
// serial device.
using System;
using System.Collections;

namespace Interop.hhdspmcLib
{
    /// <summary>One serial device the monitor sees.</summary>
    public interface Device
    {
        /// <summary>Port name, e.g. "COM3".</summary>
        string Port { get; }

        /// <summary>The process that has the port open, empty when none.</summary>
        string OpenedBy { get; }
    }

    public class SerialMonitorClass
    {
        public SerialMonitorClass()
        {
        }

        /// <summary>Installs the monitor's license file: always refuses (throws), as no licence is accepted without the driver.</summary>
        public void InstallLicense(string LicenseFile)
        {
            throw new UnauthorizedAccessException("License not accepted: " + LicenseFile);
        }

        /// <summary>The monitored serial devices: none without the HHD driver.</summary>
        public IEnumerable Devices => new Device[0];
    }
}
