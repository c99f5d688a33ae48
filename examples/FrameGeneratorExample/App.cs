/*
 * Starts a WPF application on the application base: Main merges the shared resource dictionary
 * before Run so its styles are there for the first window, the product configuration is read from
 * Product.json beside the executable, and example services and two navigable views are registered
 * with the Prism container.
 */
using System;
using System.IO;
using System.Windows;
using Newtonsoft.Json;
using Prism.Ioc;
using TelbeRen.FrameGeneratorWpfBase;
using TelbeRen.FrameGeneratorWpfBase.General;
using TelbeRen.ValiFrame.Base;
using TelbeRen.WpfUtilities.Services;
using FrameGeneratorExample.Views;

namespace FrameGeneratorExample
{
    /// <summary>
    /// The shortest application derived from the application base.
    /// </summary>
    public class App : ApplicationBase
    {
        [STAThread]
        public static void Main()
        {
            var app = new App();
            app.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/TelbeRen.WpfUtilities;component/src/Resources/TelbeRenResources.xaml")
            });
            app.Run();
        }

        protected override ProductConfiguration GetJsonInformation()
        {
            // Throws when Product.json is missing or malformed; the path is relative to the
            // program folder, not the working directory.
            return JsonConvert.DeserializeObject<ProductConfiguration>(
                File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Product.json")));
        }

        protected override void RegisterStandardRelatedRequiredTypes(IContainerRegistry containerRegistry)
        {
            // Singletons: each interface resolves to one shared instance for the whole
            // application.
            containerRegistry.RegisterSingleton<IConnectionManager, ExampleConnectionManager>();
            containerRegistry.RegisterSingleton<IAdditionalBottomControls, ExampleBottomControls>();
            containerRegistry.RegisterSingleton<ISequencerControl, ExampleSequencerControl>();
            containerRegistry.RegisterForNavigation<DynamicConnectionView>();
            containerRegistry.RegisterForNavigation<SignalGenerationView>();
        }
    }

    public class ExampleConnectionManager : ConnectionManager
    {
        public override TimeSpan GetTimeout() => TimeSpan.FromSeconds(10);

        /// <summary>
        /// Left empty, so no license check runs for this connection manager.
        /// </summary>
        public override void CheckLicense()
        {
        }
    }

    public class ExampleBottomControls : IAdditionalBottomControls
    {
        public object Controls => "Example";
    }

    public class ExampleSequencerControl : ISequencerControl
    {
    }
}
