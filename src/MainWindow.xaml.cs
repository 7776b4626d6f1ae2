/*
 * Lets the user install one of two zip packages into a game folder they type in. Both buttons call
 * the same routine, which differs only by the optional flag. The routine checks the folder and
 * looks for the package next to the executable. It reads the DLL names under BepInEx/plugins from
 * the archive and shows them in a confirmation dialog. Only after the user confirms does it
 * extract the whole archive over the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;

namespace QuariNor
{
    /// <summary>
    /// Ventana principal: carpeta del juego e instalación del paquete obligatorio o de los mods opcionales.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void MandatoryButton_Click(object sender, RoutedEventArgs e)
        {
            InstallPackage(false);
        }

        private void OptionalButton_Click(object sender, RoutedEventArgs e)
        {
            InstallPackage(true);
        }

        private void InstallPackage(bool optional)
        {
            string gameFolder = GameFolderText.Text.Trim();
            // The text is trimmed first, so input of only spaces counts as empty; either check
            // failing stops before any file is touched.
            if (gameFolder.Length == 0 || !Directory.Exists(gameFolder))
            {
                MessageBox.Show(this, "Indicá una carpeta del juego que exista.", "QuariNor");
                return;
            }

            // Each package sits beside the program and is laid out like the game folder.
            string packageName = optional ? "Opcionales.zip" : "Obligatorio.zip";
            string package = Path.Combine(AppContext.BaseDirectory, packageName);
            if (!File.Exists(package))
            {
                MessageBox.Show(this, $"No se encontró el paquete {packageName} junto al programa.", "QuariNor");
                return;
            }

            List<string> dllFiles;
            // The archive is opened read-only just to collect names and is disposed before the
            // dialog opens, so the file is not held open while the dialog waits.
            using (ZipArchive archive = ZipFile.OpenRead(package))
            {
                // The filter is case-insensitive, and Name drops the folder part, so an entry
                // "BepInEx/plugins/sub/A.dll" is listed as "A.dll".
                dllFiles = archive.Entries
                    .Where(entry => entry.FullName.StartsWith("BepInEx/plugins/", StringComparison.OrdinalIgnoreCase)
                        && entry.Name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                    .Select(entry => entry.Name)
                    .ToList();
            }

            PackageConfirmationWindow confirmation = new PackageConfirmationWindow(optional, dllFiles) { Owner = this };
            // Anything other than true, including closing the window without a button, cancels the
            // install.
            if (confirmation.ShowDialog() != true)
            {
                return;
            }

            // The overwrite flag replaces existing files, and every entry is extracted, not only
            // the listed DLLs.
            ZipFile.ExtractToDirectory(package, gameFolder, true);
            MessageBox.Show(this, "Instalación completa.", "QuariNor");
        }
    }
}
