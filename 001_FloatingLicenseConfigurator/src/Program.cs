/*
 * Turns exactly two command-line switches, one choosing the product group and one choosing enabled
 * or disabled, into a UseFloatingLicense boolean saved under the "Main" component in the common
 * settings file. Main validates the arguments first and prints usage on any invalid input. It sets
 * the product group on ProgramInformation before saving.
 */
using System;
using System.Linq;
using TelbeRen.ValiFrame.Base;

namespace FloatingLicenseConfigurator
{
    internal class Program
    {
        private const string Enable = "--enable";
        private const string Disable = "--disable";
        private const string K0 = "--k0";
        private const string K1 = "--k1";

        private static void Main(string[] args)
        {
            if (!HasCorrectArguments(args))
            {
                ShowProgramUsage();
                return;
            }

            ProgramInformation.ProductGroup = GetProductGroup(args);
            SaveFloatingLicenseEnabledState(IsEnabled(args));
        }

        private static ProductGroupE GetProductGroup(string[] args)
        {
            // Validation guarantees one of --k0 or --k1 is present, so a missing --k1 means --k0
            // was given.
            return args.Contains(K1)
                ? ProductGroupE.K1
                : ProductGroupE.K0;
        }

        private static bool IsEnabled(string[] args)
        {
            // Likewise, a missing --enable means --disable was given.
            return args.Contains(Enable);
        }

        private static bool HasCorrectArguments(string[] args)
        {
            if (args.Length != 2)
            {
                return false;
            }

            if (!args.All(a => a == Enable || a == Disable
                               || a == K0 || a == K1))
            {
                return false;
            }

            // Rejects two switches of the same kind, such as "--enable --disable" or "--k0 --k0";
            // "--k1 --enable" passes all three checks.
            if (args.All(a => a == Enable || a == Disable)
                || args.All(a => a == K0 || a == K1))
            {
                return false;
            }

            return true;
        }

        private static void SaveFloatingLicenseEnabledState(bool enabled)
        {
            // The section save is wrapped between loading and saving the common settings file.
            VFXml2Serializer.Instance.LoadSettingsFileCommon();
            var settingsdata = new VFComponentClass("Main");
            var useFloatingLicense = new VFBoolean("UseFloatingLicense", enabled);
            settingsdata.Properties.Add(useFloatingLicense);
            settingsdata.Properties.Save("Settings\\Main");
            VFXml2Serializer.Instance.SaveSettingsFileCommon();
        }

        private static void ShowProgramUsage()
        {
            Console.WriteLine("USAGE:");
            Console.WriteLine("                [--k0|--k1]: Defines the application.");
            Console.WriteLine("       [--enable|--disable]: Enables or disables floating license support.");
        }
    }
}
