/*
 * Asks the user to confirm a package install. The constructor picks the heading and description
 * from the optional flag and fills the list with the given DLL names. Each button sets
 * DialogResult, which the caller reads as the return value of ShowDialog.
 */
using System.Collections.Generic;
using System.Windows;

namespace QuariNor
{
    /// <summary>
    /// Confirmación de instalación (Instalar / Cancelar).
    /// </summary>
    public partial class PackageConfirmationWindow : Window
    {
        public PackageConfirmationWindow(bool optional, IReadOnlyList<string> dllFiles)
        {
            InitializeComponent();
            HeadingText.Text = optional
                ? "Instalar mods opcionales"
                : "Instalar paquete obligatorio";
            DescriptionText.Text = optional
                ? "Se instalarán los siguientes mods opcionales en BepInEx\\plugins. " +
                  "Revisá la lista y confirmá para continuar."
                : "Se instalará la última versión de BepInEx junto con las siguientes " +
                  "DLL en BepInEx\\plugins. Revisá la lista y confirmá para continuar.";
            // An empty list is swapped for one placeholder line so the user sees an explicit
            // message instead of a blank list.
            DllList.ItemsSource = dllFiles.Count > 0
                ? dllFiles
                : new[] { "(El paquete no contiene archivos DLL)" };
        }

        private void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window, so ShowDialog returns true to the
            // caller.
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
