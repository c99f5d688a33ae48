/*
 * Bootstraps a Prism and Unity WPF application: startup fixes the program type and product
 * configuration, hooks unhandled UI exceptions and a settings save on exit, then lets Prism
 * register the shared services and create the shell. Creating the shell sets the invariant
 * culture, shows a splash screen on its own STA thread and resolves the launch window. The splash
 * closes through a CloseSplashEvent queued on the main dispatcher before the splash thread starts,
 * so it only fires once startup returns to the message loop. After the shell exists, logging
 * starts, the connection controller is created and the license check may shut the application
 * down.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using TelbeRen.WpfUtilities.Events;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Unity;
using TelbeRen.FrameGeneratorWpfBase.Views;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.UserInteraction;
using TelbeRen.ValiFrame.Logging;
using TelbeRen.ValiFrame.UserInterface;
using TelbeRen.FrameGeneratorWpfBase.General;
using TelbeRen.FrameGeneratorWpfBase.General.MessageBox;
using TelbeRen.FrameGeneratorWpfBase.ViewModels;
using TelbeRen.WpfUtilities.Services;
using System.Threading;
using TelbeRen.WpfUtilities;

namespace TelbeRen.FrameGeneratorWpfBase
{
    public abstract class ApplicationBase : PrismApplication
    {
        private Window m_LaunchWindow;
        protected abstract ProductConfiguration GetJsonInformation();
        protected abstract void RegisterStandardRelatedRequiredTypes(IContainerRegistry containerRegistry);

        public virtual string DebugToolExtension { get; set; } = ".dts";

        /// <summary>
        /// Hides Application.Current behind a cast, so it throws InvalidCastException if the
        /// running application does not derive from this class.
        /// </summary>
        public static new ApplicationBase Current => (ApplicationBase)Application.Current;

        AutoResetEvent WaitForCreation { get; set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            ProgramInformation.ProgramType = ProgramTypeE.Standard;

            // Runs before base.OnStartup, so the product configuration is in place before Prism
            // registers types or creates the shell.
            ProgramInformation.Setup(ApplicationBase.Current.GetJsonInformation());
            DispatcherUnhandledException += ApplicationBase_DispatcherUnhandledException;
            base.OnStartup(e);
            Exit += ApplicationBase_Exit;
        }

        private void ApplicationBase_Exit(object sender, ExitEventArgs e)
        {
            FrameGeneratorWpfBase.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Prism calls this after CreateShell, so the splash and the launch window already exist
        /// here. Resolving ConnectionController creates its singleton eagerly, and a false answer
        /// from the license dialog shuts the application down.
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();
            InitLogFileWriter();
            Container.Resolve<ConnectionController>();
            if (!VFFeatureManager.Instance.ShowLicenseSelectionDialogIfNecessary()) Shutdown();
        }

        protected override Window CreateShell()
        {
            // Done before the splash thread is created, so that thread also gets the invariant
            // default culture.
            SetInvariantCulture();
            ShowSplash();
            m_LaunchWindow = Container.Resolve<LaunchWindow>();
            return m_LaunchWindow;
        }

        static void SetInvariantCulture()
        {
            var cultureInfo = CultureInfo.InvariantCulture;
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }

        protected override void RegisterRequiredTypes(IContainerRegistry containerRegistry)
        {
            base.RegisterRequiredTypes(containerRegistry);
            containerRegistry.RegisterSingleton<MessageBoxesViewModel>();
            containerRegistry.RegisterSingleton<IMessageStripAggregator, MessageBoxesViewModel>();
            containerRegistry.RegisterSingleton<ProgressBarViewModel>();
            containerRegistry.RegisterSingleton<IProgressBar, ProgressBarViewModel>();
            containerRegistry.RegisterSingleton<ILoggerProgressBar, VFLoggerProgressBar>();
            containerRegistry.RegisterSingleton<IApplicationCommands, ApplicationCommands>();
            containerRegistry.RegisterSingleton<ConnectionController>();
            containerRegistry.RegisterForNavigation<ConnectionSetupView>();

            // Runs after the base registrations, which gives the derived application its hook into
            // the container.
            RegisterStandardRelatedRequiredTypes(containerRegistry);

            // InitLogFileWriter shows its warning through the user interaction registered here.
            Services.RegisterUserInteraction(new VisualUserInteraction());
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
        }

        private void ShowSplash()
        {
            // The main dispatcher is still busy with startup, so this publish only runs after the
            // shell is created and the message loop starts.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                Container.Resolve<IEventAggregator>().GetEvent<CloseSplashEvent>().Publish();
            }));

            WaitForCreation = new AutoResetEvent(false);

            Thread thread = new Thread(SplashThread)
            {
                Name = "Splash Thread",
                IsBackground = true
            };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            // The main thread blocks until the splash is shown and subscribed, so the queued
            // publish can never run before it has a subscriber.
            WaitForCreation.WaitOne();
        }

        void SplashThread()
        {
            // Queued on this thread's own dispatcher, so it runs as soon as Dispatcher.Run starts
            // the loop.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                Splash splash = Container.Resolve<Splash>();

                // With PublisherThread the handler runs on the main thread. The close is therefore
                // marshalled back to the splash dispatcher, while the launch window, which
                // CreateShell has set by then, is activated directly. The last argument keeps the
                // subscription strongly referenced.
                Container.Resolve<IEventAggregator>().GetEvent<CloseSplashEvent>()
                    .Subscribe(() =>
                    {
                        splash.Dispatcher.BeginInvoke(new Action(splash.Close));
                        m_LaunchWindow.Activate();
                    }, ThreadOption.PublisherThread, true);

                splash.Show();

                WaitForCreation.Set();
            }));

            // Pumps messages for the splash; the thread is a background thread, so this loop does
            // not keep the process alive.
            Dispatcher.Run();
        }

        void InitLogFileWriter()
        {
            try
            {
                VFLogger.Instance.InitializeLogging();
            }
            catch (Exception exception)
            {
                // A logging failure is reported to the user but does not stop startup.
                VFLogger.Instance.Critical(exception);
                Services.UserInteraction.ShowMessage(exception.Message, "Warning", OptionsE.Ok, IconE.Warning);
            }
        }

        /// <summary>
        /// Writes the exception and the collected information into the exception directory and a
        /// zip on the desktop, then passes the zip path to the exception dialog. e.Handled is left
        /// unset, so WPF goes on with its default handling after the dialog closes.
        /// </summary>
        private void ApplicationBase_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            VFInformationCollector vfInformationCollector = new VFInformationCollector();
            string zipFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "TelbeRen_ErrorLog_Please_send_to_support@TelbeRen.example.zip");
            string saveToPath = VFDirectories.Exception;
            vfInformationCollector.SaveInformationToFiles(saveToPath, e.Exception, zipFileName);

            VFExceptionDialog vfExceptionDialog = new VFExceptionDialog(zipFileName);
            vfExceptionDialog.ShowDialog();
        }
    }
}
