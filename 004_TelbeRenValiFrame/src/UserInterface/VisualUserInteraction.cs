/*
 * Implements IUserInteraction with WPF message boxes: the short overload shows an information box,
 * and the full overload maps IconE to a MessageBoxImage while always offering one OK button.
 */
using System.Windows;
using TelbeRen.ValiFrame.Base.UserInteraction;

namespace TelbeRen.ValiFrame.UserInterface
{
    /// <summary>
    /// Shows messages in a WPF message box.
    /// </summary>
    public class VisualUserInteraction : IUserInteraction
    {
        public void ShowMessage(string message, string title)
        {
            ShowMessage(message, title, OptionsE.Ok, IconE.Information);
        }

        public void ShowMessage(string message, string title, OptionsE options, IconE icon)
        {
            // OptionsE has only Ok.
            MessageBox.Show(message, title, MessageBoxButton.OK, ToImage(icon));
        }

        private static MessageBoxImage ToImage(IconE icon)
        {
            switch (icon)
            {
                case IconE.Warning:
                    return MessageBoxImage.Warning;
                case IconE.Error:
                    return MessageBoxImage.Error;
                // Any other IconE member, Information included, falls back to the information
                // image.
                default:
                    return MessageBoxImage.Information;
            }
        }
    }
}
