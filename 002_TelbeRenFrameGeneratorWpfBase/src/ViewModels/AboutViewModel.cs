/*
 * Backs an About dialog whose constructor fills the license summary, version text, release date
 * and title from shared program and feature-manager state. Three commands are created on first
 * use: one opens the changelog file, one copies the license summary to the clipboard, and one
 * opens a fixed web address. Each command catches its own failure and reports it through
 * Services.UserInteraction.ShowMessage rather than letting it escape to the caller.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.UserInteraction;
using Prism.Commands;
using Prism.Mvvm;

namespace TelbeRen.FrameGeneratorWpfBase.ViewModels {
    public class AboutViewModel: BindableBase {
        string m_Title;
        public string Title {
            get { return m_Title; }
            set { SetProperty(ref m_Title, value); }
        }

        public string ValiFrameVersion {
            get;
            set;
        }

        public string ReleaseDate {
            get;
            set;
        }

        public ObservableCollection<string> LicenseInfo {
            get;
            set;
        }

        string m_LicenseSummary;
        public string LicenseSummary {
            get { return m_LicenseSummary; }
            set { SetProperty(ref m_LicenseSummary, value); }
        }

        DelegateCommand m_ViewChangelogCommand;
        public DelegateCommand ViewChangelogCommand {
            get {
                // Built on first access and then cached, so every binding to this property gets
                // the same command instance.
                return m_ViewChangelogCommand != null ? m_ViewChangelogCommand : m_ViewChangelogCommand = new DelegateCommand(ExecuteViewChangelogCommand);
            }
        }

        private void ExecuteViewChangelogCommand() {
            // The folder comes from VFDirectories.ProgramFiles for the standard, and the file name
            // is the standard's name with "_changelog.txt" appended.
            var changelogFile = Path.Combine(VFDirectories.ProgramFiles(ProgramInformation.Standard), ProgramInformation.Standard + "_changelog.txt");
            // Checking first gives a missing file its own message instead of the generic exception
            // report.
            if(File.Exists(changelogFile)) {
                try {
                    Process.Start(changelogFile);
                } catch(Exception e) {
                    // Concatenating the exception itself puts its full ToString text, type and
                    // stack trace included, into the message.
                    Services.UserInteraction.ShowMessage("Error while trying to open changelog file '" + changelogFile + "'." + Environment.NewLine + Environment.NewLine + "Details: " + e,"Changelog File Open Error");
                }
            } else {
                Services.UserInteraction.ShowMessage("Could not find changelog file '" + changelogFile + "'.","Changelog File Open Error");
            }
        }

        DelegateCommand m_CopyToClipboardCommand;
        public DelegateCommand CopyToClipboardCommand {
            get {
                return m_CopyToClipboardCommand != null ? m_CopyToClipboardCommand : m_CopyToClipboardCommand = new DelegateCommand(ExecuteCopyToClipboardCommand);
            }
        }

        private void ExecuteCopyToClipboardCommand() {
            // Text layout: a "License Information:" line, the summary lines, a blank line, then
            // "Report created" with the current local long date and long time.
            var payload = "License Information:" + Environment.NewLine + LicenseSummary + Environment.NewLine +
                Environment.NewLine + "Report created " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + Environment.NewLine;

            try {
                // The clipboard can be held by another process, and SetText then throws; only the
                // exception message is shown, not the full details.
                System.Windows.Clipboard.SetText(payload,System.Windows.TextDataFormat.Text);
            } catch(Exception e) {
                Services.UserInteraction.ShowMessage("Cannot copy license information to clipboard. Details:" + e.Message,"Error");
            }

        }

        DelegateCommand m_NavigateToTelbeRenWebsiteCommand;
        public DelegateCommand NavigateToTelbeRenWebsiteCommand {
            get {
                return m_NavigateToTelbeRenWebsiteCommand != null ? m_NavigateToTelbeRenWebsiteCommand : m_NavigateToTelbeRenWebsiteCommand = new DelegateCommand(ExecuteNavigateToTelbeRenWebsiteCommand);
            }
        }

        private void ExecuteNavigateToTelbeRenWebsiteCommand() {
            try {
                // Opens a fixed web address; any failure to start the browser is reported with the
                // full exception text.
                Process.Start("http://www.vendor.example");
            } catch(Exception e) {
                Services.UserInteraction.ShowMessage("Error while trying to open web browser to navigate to www.vendor.example!\n\nDetails: "+e, "Browser Open Error");
            }
        }

        public AboutViewModel() {
            UpdateVersionInfo();
            Title = "About " + ProgramInformation.Name;

        }

        private void UpdateVersionInfo() {
            // GetSummary's entries become one string with one entry per line, e.g. two entries "A"
            // and "B" become "A", a newline, then "B".
            LicenseSummary = string.Join(Environment.NewLine, VFFeatureManager.Instance.GetSummary());
            SetValiFrameVersion();
        }

        /// <summary>
        /// ValiFrameVersion and ReleaseDate are plain auto-properties that raise no change
        /// notification when this sets them.
        /// </summary>
        public void SetValiFrameVersion() {
            ValiFrameVersion = "Version " + ProgramInformation.Version.VersionString;
            // Format yyyy-MM-dd gives a four-digit year and a two-digit month and day, each part
            // zero-padded.
            ReleaseDate = "Release Date " + ProgramInformation.ReleaseDate.ToString("yyyy-MM-dd");
        }
    }
}
