/*
 * Hosts an AvalonDock layout that the user can save to a file, load from a file or reset, and
 * forwards the save, load, reset and apply buttons to the view model when it implements
 * IApplicationControl. Layout work goes through two shared events. Publishing SaveLayoutEventArgs
 * has OnSaveLayout fill in the serialised dock layout, and publishing a string on LoadLayoutEvent
 * has OnLoadLayout deserialise it into the dock. While loading, each saved pane is matched by
 * title to a content view model from the data context. The layout captured when the view first
 * loads is what Reset layout restores.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock.Layout;
using TelbeRen.FrameGeneratorWpfBase.Avalon;
using TelbeRen.FrameGeneratorWpfBase.Avalon.Events;
using TelbeRen.FrameGeneratorWpfBase.Avalon.Interfaces;
using Xceed.Wpf.AvalonDock.Layout.Serialization;
using TelbeRen.WpfUtilities.Services;
using TelbeRen.WpfUtilities.Toolkit;

namespace TelbeRen.FrameGeneratorWpfBase.Views
{
    /// <summary>
    /// Interaction logic for DebugToolMainView.xaml
    /// </summary>
    public partial class DebugToolMainView
    {
        private const string LayoutFilter = "Layout files (*.xml)|*.xml";

        /// <summary>
        /// The layout the view started with, which Reset layout brings back.
        /// </summary>
        private string m_InitialLayout;

        public DebugToolMainView()
        {
            InitializeComponent();
            InitLayoutManagement();
            // Loaded can fire more than once in WPF; the ?? keeps the first capture, so later
            // loads do not replace the initial layout.
            Loaded += (sender, e) => m_InitialLayout = m_InitialLayout ?? PublishSaveLayout();
        }

        /// <summary>
        /// XmlLayout is read right after Publish returns, so only subscribers that run inside that
        /// call contribute to the result.
        /// </summary>
        private static string PublishSaveLayout()
        {
            var saveLayoutEventArgs = new SaveLayoutEventArgs();
            SynchronousEvent<SaveLayoutEventArgs>.Instance.Publish(saveLayoutEventArgs);
            return saveLayoutEventArgs.XmlLayout;
        }

        private void SaveLayoutButton_Click(object sender, RoutedEventArgs e)
        {
            // The layout is only captured and written once GetFileName returns a file name.
            string fileName = HelperToolkit.GetFileName<System.Windows.Forms.SaveFileDialog>(null, LayoutFilter);
            if (fileName != null)
            {
                File.WriteAllText(fileName, PublishSaveLayout());
            }
        }

        private void LoadLayoutButton_Click(object sender, RoutedEventArgs e)
        {
            string fileName = HelperToolkit.GetFileName<System.Windows.Forms.OpenFileDialog>(null, LayoutFilter);
            if (fileName != null)
            {
                LoadLayoutEvent.Instance.Publish(File.ReadAllText(fileName));
            }
        }

        private void ResetLayoutButton_Click(object sender, RoutedEventArgs e)
        {
            // Restores the layout captured on the first Loaded event.
            LoadLayoutEvent.Instance.Publish(m_InitialLayout);
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e) => (DataContext as IApplicationControl)?.Save();

        private void LoadButton_Click(object sender, RoutedEventArgs e) => (DataContext as IApplicationControl)?.Load();

        private void ResetButton_Click(object sender, RoutedEventArgs e) => (DataContext as IApplicationControl)?.Reset();

        private void ApplyButton_Click(object sender, RoutedEventArgs e) => (DataContext as IApplicationControl)?.Apply();

        private void InitLayoutManagement()
        {
            LoadLayoutEvent.Instance.Subscribe(OnLoadLayout);
            // These subscriptions are made on shared event instances in the constructor, so every
            // instance of this view subscribes to each save and load request.
            SynchronousEvent<SaveLayoutEventArgs>.Instance.Subscribe(OnSaveLayout);
            AvalonDockFloatingManager.AddDetachingProperty(this.MainDock);
        }

        private void OnSaveLayout(SaveLayoutEventArgs param)
        {
            string xmlLayout = string.Empty;
            using (StringWriter stringWriter = new StringWriter())
            {
                // Serialises the whole MainDock layout to XML text; the writer is disposed only
                // after its text has been taken.
                var layout = new XmlLayoutSerializer(this.MainDock);
                layout.Serialize(stringWriter);
                xmlLayout = stringWriter.ToString();
            }
            param.XmlLayout = xmlLayout;
        }

        private void OnLoadLayout(string message)
        {
            #region Load the layout
            StringReader reader = new StringReader(message);
            var layoutSerializer = new XmlLayoutSerializer(MainDock);
            // The serializer raises this callback for each pane it restores, so content can be
            // attached before the pane appears.
            layoutSerializer.LayoutSerializationCallback += UpdateLayout;
            layoutSerializer.Deserialize(reader);
            #endregion
        }

        private void UpdateLayout(object sender, LayoutSerializationCallbackEventArgs args)
        {
            // Without an ILayoutViewModelParent data context the callback leaves args untouched.
            if (DataContext is ILayoutViewModelParent viewModelParent)
            {
                if (args?.Model != null)
                {
                    // The check box follows each restored pane in turn, so after loading it shows
                    // the last pane's CanFloat value.
                    CanFloat.IsChecked = args.Model.CanFloat;
                }
                // Panes are matched by title: a saved pane whose title the parent no longer knows
                // gets a null content and is cancelled.
                var content = viewModelParent.ContentViewModelFromID(args.Model.Title);
                if (content == null)
                    args.Cancel = true;
                else
                {
                    // A matched view model takes the pane's saved visibility, so hidden
                    // anchorables and documents stay hidden after loading.
                    switch (args.Model)
                    {
                        case LayoutAnchorable layoutAnchorable:
                            content.IsVisible = layoutAnchorable.IsVisible;
                            break;
                        case LayoutDocument layoutDocument:
                            content.IsVisible = layoutDocument.IsVisible;
                            break;
                    }
                }
                args.Content = content;
            }
        }

        private void CanFloat_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Applies the check box to every anchorable in the dock; documents are not
            // LayoutAnchorable and are left unchanged.
            foreach (var layAnc in MainDock.Layout.Descendents().OfType<LayoutAnchorable>())
            {
                layAnc.CanFloat = CanFloat.IsChecked;
            }
        }
    }
}
