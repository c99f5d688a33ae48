/*
 * Code-behind for the editor view whose DataContext is an IVFEditor. When FillTheSpace is true, it
 * binds its own Height and Width to the nearest ScrollViewer's actual size combined with a pixel
 * shift read from the DataContext. A toggle button collapses or shows the lower grid row.
 * Selection changes are pushed into the editor and shown as a line and column readout, and Ctrl+F
 * opens the search popup.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Shapes;
using TelbeRen.ValiFrame.Base.VFParameter.Interfaces;
using TelbeRen.WpfUtilities.Converters;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFEditorView.xaml
    /// </summary>
    public partial class VFEditorView : UserControl
    {
        /// <summary>
        /// Flag saying if the parent content should be filled (=re-size with parent in a proportional way) or not
        /// </summary>
        public bool FillTheSpace { get; set; } = true;

        public VFEditorView()
        {
            InitializeComponent();
        }

        public bool HasSearchPopup { get; set; }

        
        #region Resizing
        /// <summary>
        /// The bindings are set on Loaded, once the control sits in the visual tree and the
        /// ScrollViewer ancestor lookup can resolve. SetBinding replaces any binding set earlier,
        /// so a repeated Loaded does no harm.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if(FillTheSpace)
            {
                this.SetBinding(FrameworkElement.HeightProperty, GenerateMultiBinding(true));
                this.SetBinding(FrameworkElement.WidthProperty, GenerateMultiBinding(false));
            }
        }

        /// <summary>
        /// Create default Multi-Binding with either Height or Width
        /// </summary>
        /// <param name="mode">True for Height, false for width</param>
        /// <returns></returns>
        private MultiBinding GenerateMultiBinding(bool mode)
        {
            // mode true pairs ActualHeight with VerticalPixelsShift, and false pairs ActualWidth
            // with HorizontalPixelsShift.
            DependencyProperty sizeProperty;
            string ShiftProperty;
            if(mode) //Mode H
            {
                sizeProperty = FrameworkElement.ActualHeightProperty;
                ShiftProperty = "VerticalPixelsShift";
            }
            else //Mode W
            {
                sizeProperty = FrameworkElement.ActualWidthProperty;
                ShiftProperty = "HorizontalPixelsShift";
            }
            // The ancestor size and the shift are given to SumMultiValueConverter in that order.
            var multiBind = new MultiBinding { Converter = new SumMultiValueConverter() };
            // The binding finds the first ScrollViewer above this control.
            var binding1 = new Binding
            {
                Path = new PropertyPath(sizeProperty),
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ScrollViewer), 1),
                Mode = BindingMode.OneWay
            };
            // The binding has no source, so it resolves against the DataContext. A VFFileEditor,
            // for example, supplies VerticalPixelsShift and HorizontalPixelsShift.
            var binding2 = new Binding
            {
                Path = new PropertyPath(ShiftProperty),
                Mode = BindingMode.OneWay
            };
            multiBind.Bindings.Add(binding1);
            multiBind.Bindings.Add(binding2);
            return multiBind;
        }
        #endregion


        /// <summary>
        /// Clean and collapse bottom row
        /// </summary>
        private void CollapseExpand_Unchecked(object sender, RoutedEventArgs e)
        {
            CollapseExpand.ToolTip = "Expand";
            // A weight of 100 star against 0 gives the whole height to the first row. MaxHeight 0
            // keeps the last row shut whatever its content asks for.
            FirstRow.Height = new GridLength(100, GridUnitType.Star);
            LastRow.MaxHeight = 0;
            LastRow.Height = new GridLength(0);
        }

        /// <summary>
        /// Show bottom row
        /// </summary>
        private void CollapseExpand_Checked(object sender, RoutedEventArgs e)
        {
            CollapseExpand.ToolTip = "Collapse";
            // This makes an even 50/50 split, and the MaxHeight cap is lifted again.
            FirstRow.Height = new GridLength(50, GridUnitType.Star);
            LastRow.MaxHeight = double.PositiveInfinity;
            LastRow.Height = new GridLength(50, GridUnitType.Star);
        }

        /// <summary>
        /// Hands the selection on to the editor, which cannot bind it, and shows the caret's line and column
        /// </summary>
        private void MainText_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // The editor only receives the selection when the DataContext is an IVFEditor. The
            // readout below is updated in every case.
            if (DataContext is IVFEditor editor)
            {
                editor.SelectionStart = MainText.SelectionStart;
                editor.SelectedText = MainText.SelectedText;
            }
            // For example, with text "ab\ncd" and the caret at 4, beforeCaret is "ab\nc" and its
            // last '\n' is at 2, so lineStart is 3. This shows "Ln 2, Col 2".
            string beforeCaret = MainText.Text.Substring(0, MainText.CaretIndex);
            int lineStart = beforeCaret.LastIndexOf('\n') + 1;
            CoordinatesLabel.Text = $"Ln {beforeCaret.Count(c => c == '\n') + 1}, Col {beforeCaret.Length - lineStart + 1}";
        }

        private void MainText_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the left Ctrl key is checked, and nothing happens unless HasSearchPopup is
            // true.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.F) && HasSearchPopup)
            {
                // Focus is cleared before the popup opens and then moved to its search box. The
                // box is filled with the current selection when there is one.
                Keyboard.ClearFocus();
                Search_Popup.IsOpen = true;
                Keyboard.Focus(SearchControl.SearchText);
                if(!string.IsNullOrEmpty(MainText.SelectedText))
                    SearchControl.SearchText.Text = MainText.SelectedText;
            }
        }
    }
}
