/*
 * Gives a base IConnectionManager whose connect, disconnect, save and custom-settings members
 * report success without doing anything, whose connection-info load returns default, and whose
 * setup and initialise members throw until overridden. Derived managers must supply the timeout
 * and the license check.
 */
using System;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Instruments;
using TelbeRen.ValiFrame.Logging;
using TelbeRen.WpfUtilities.Services;

namespace TelbeRen.FrameGeneratorWpfBase
{
    public abstract class ConnectionManager : IConnectionManager
    {
        public VFLogger Log => VFLogger.Instance;

        public virtual bool ApplyCustomSettingsOnInstruments() => true;

        public virtual bool Connect(bool initOnConnect = false) => true;

        public virtual bool Disconnect() => true;

        public virtual VFConnectionSetup GetConnectionSetup(GenericSystemConnectionInfo genericSystemConnectionInfo) =>
            throw new NotImplementedException();

        public virtual void Initialize(GenericSystemConnectionInfo genericConnectionInfo) =>
            throw new NotImplementedException();

        public virtual GenericSystemConnectionInfo LoadConnectionInfo(string fileName) => default;

        public virtual bool SaveConnectionInfo(string fileName) => true;

        public abstract TimeSpan GetTimeout();

        public abstract void CheckLicense();
    }
}
