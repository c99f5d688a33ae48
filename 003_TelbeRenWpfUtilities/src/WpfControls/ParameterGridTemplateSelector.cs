/*
 * Picks the WPF DataTemplate for a parameter object by testing its runtime type against a fixed
 * chain of checks, and the first match wins. The order of the checks therefore decides which
 * template a type gets when it matches several of them. Each template is a settable property,
 * normally filled from XAML, so any that is left unset is returned as null. Anything that matches
 * no check, including a null item, gets DefaultTemplate.
 */
using TelbeRen.ValiFrame.Base;
using TelbeRen.ValiFrame.Base.Interfaces;
using TelbeRen.ValiFrame.Base.VFGroupContainer;
using TelbeRen.ValiFrame.Base.VFParameter.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace TelbeRen.WpfUtilities.WpfControls
{
    public class ParameterGridTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }
        public DataTemplate VFValueTemplate { get; set; }
        public DataTemplate VFEnumTemplate { get; set; }
        public DataTemplate VFListTemplate { get; set; }
        public DataTemplate VFDataGridTemplate { get; set; }
        public DataTemplate VFBooleanTemplate { get; set; }
        public DataTemplate VFIntegerTemplate { get; set; }
        public DataTemplate VFImageTemplate { get; set; }
        public DataTemplate VFStringTemplate { get; set; }
        public DataTemplate VFValidatedStringTemplate { get; set; }
        public DataTemplate VFGenericParameterTemplate { get; set; }
        public DataTemplate VFFilePathTemplate { get; set; }
        public DataTemplate VFFolderPathTemplate { get; set; }
        public DataTemplate VFExpanderTemplate { get; set; }
        public DataTemplate VFGroupBoxTemplate { get; set; }
        public DataTemplate VFRowGridTemplate { get; set; }
        public DataTemplate VFSelectorTemplate { get; set; }
        public DataTemplate VFBaseContainerTemplate { get; set; }
        public DataTemplate VFCommandTemplate { get; set; }
        public DataTemplate VFEditorTemplate { get; set; }
        public DataTemplate VFScriptProcessorTemplate { get; set; }

        /// <summary>
        /// The container argument is ignored, so callers such as RowGrid pass null.
        /// IVFScriptProcessor is tested before VFFilePath because VFScriptProcessor derives from
        /// VFFilePath through VFFileProcessor and VFFileEditor. If the two were swapped, the later
        /// check could never match a script processor.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is VFValue) return VFValueTemplate;
            if (item is VFBoolean) return VFBooleanTemplate;
            if (item is IVFEnumValue) return VFEnumTemplate;
            if (item is IVFList) return VFListTemplate;
            if (item is VFInteger) return VFIntegerTemplate;
            if (item is IVFScriptProcessor) return VFScriptProcessorTemplate;
            if (item is VFFilePath) return VFFilePathTemplate;
            if (item is VFFolderPath) return VFFolderPathTemplate;
            if (item is VFImagePath) return VFImageTemplate;
            if (item is VFValidatedString) return VFValidatedStringTemplate;
            if (item is VFCommand) return VFCommandTemplate;
            if (item is IVFEditor) return VFEditorTemplate;
            if (item is IVFDataGrid) return VFDataGridTemplate;
            // Any IVFParameter that no earlier check caught falls to the string template here.
            // Only items that are not IVFParameter reach the row, selector and group checks below.
            if (item is VFString || item is IVFParameter) return VFStringTemplate;
            if (item is IVFRow) return VFRowGridTemplate;
            if (item is IVFSelector) return VFSelectorTemplate;

            // An expander chooses between two templates by its IsGroupBox flag, and it is tested
            // before the general container case.
            if (item is VFGroupExpander template)
            {
                return template.IsGroupBox ? VFGroupBoxTemplate : VFExpanderTemplate;
            }
            if (item is IVFGroupContainer) return VFBaseContainerTemplate;
            return DefaultTemplate;
        }
    }
}
