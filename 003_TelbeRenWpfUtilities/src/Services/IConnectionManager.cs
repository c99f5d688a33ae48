/*
 * Declares operations for a connection described by GenericSystemConnectionInfo: initialize,
 * connect, disconnect, load or save that description by file name, and convert it into a
 * VFConnectionSetup.
 */
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Instruments;
using System;

namespace TelbeRen.WpfUtilities.Services
{
    public interface IConnectionManager
    {
        TimeSpan GetTimeout();
        void Initialize(GenericSystemConnectionInfo genericConnectionInfo);
        /// <summary>
        /// Callers that omit initOnConnect get false.
        /// </summary>
        bool Connect(bool initOnConnect = false);
        bool Disconnect();
        GenericSystemConnectionInfo LoadConnectionInfo(string fileName);
        bool SaveConnectionInfo(string fileName);
        bool ApplyCustomSettingsOnInstruments();
        VFConnectionSetup GetConnectionSetup(GenericSystemConnectionInfo genericSystemConnectionInfo);
        void CheckLicense();
    }

}
