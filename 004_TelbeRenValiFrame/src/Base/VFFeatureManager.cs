using System.Collections.Generic;
using FloatingLicensing;
using TelbeRen.ValiFrame.Base.UserInteraction;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// Checks whether the running program is licensed. With floating licenses enabled
    /// (UseFloatingLicense under Settings\Main, written by the configurator) the license server is
    /// asked; nothing here grants a license by itself.
    /// </summary>
    public class VFFeatureManager
    {
        private const string SettingsPath = "Settings\\Main";

        public static VFFeatureManager Instance { get; } = new VFFeatureManager();

        private VFFeatureManager()
        {
        }

        /// <summary>
        /// Lines for the About window: whether floating licenses are enabled and the outcome of the check.
        /// </summary>
        public IEnumerable<string> GetSummary()
        {
            bool floatingEnabled = IsFloatingLicenseEnabled();
            string answer;
            bool licensed = CheckLicense(floatingEnabled, out answer);
            return new[]
            {
                "Floating licenses: " + (floatingEnabled ? "enabled" : "disabled"),
                licensed ? "Licensed." : answer
            };
        }

        /// <summary>
        /// Tells the user when no license is found; returns whether the program is licensed.
        /// </summary>
        public bool ShowLicenseSelectionDialogIfNecessary()
        {
            string answer;
            if (CheckLicense(IsFloatingLicenseEnabled(), out answer))
            {
                return true;
            }
            Services.UserInteraction.ShowMessage(answer, "License", OptionsE.Ok, IconE.Error);
            return false;
        }

        private static bool IsFloatingLicenseEnabled()
        {
            VFXml2Serializer.Instance.LoadSettingsFileCommon();
            var settings = new VFComponentClass("Main");
            var useFloatingLicense = new VFBoolean("UseFloatingLicense", false);
            settings.Properties.Add(useFloatingLicense);
            settings.Properties.Load(SettingsPath);
            return useFloatingLicense.Value;
        }

        /// <summary>
        /// Asks the license server when floating licenses are enabled; there is no local license.
        /// </summary>
        private static bool CheckLicense(bool floatingEnabled, out string answer)
        {
            if (floatingEnabled)
            {
                string reason;
                bool granted = new FloatingLicenseServer().RequestLicense(ProgramInformation.Name, out reason);
                answer = "The license server refused: " + reason;
                return granted;
            }
            answer = "No license found for " + ProgramInformation.Name + ".";
            return false;
        }
    }
}
