/*
 * Opens workbooks for the tests and answers the dialogs their jobs show. The repository root is
 * found once, by climbing from the test output folder to the first folder that holds
 * src/Libro.txt. Abre opens that sheet list with the customization built beside the tests, and can
 * first run a hook on the loaded assembly. Responde runs an action while a WinForms timer clicks
 * through each dialog; the timer ticks only while that thread pumps messages, as a modal dialog
 * does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelHost;

namespace RENRALIN.Tests
{
    /// <summary>Opens src/Libro.txt through the host's loader and answers the dialogs a job shows.</summary>
    static class Anfitrion
    {
        public static readonly string Raiz = Raiz_(AppDomain.CurrentDomain.BaseDirectory);
        public static string Datos(string archivo) => Path.Combine(Raiz, "tests", "data", archivo);

        /// <summary>
        /// Climbs one folder per call; TrimEnd drops a trailing separator, since otherwise
        /// GetDirectoryName would return the same folder instead of its parent.
        /// </summary>
        private static string Raiz_(string dir) =>
            File.Exists(Path.Combine(dir, "src", "Libro.txt")) ? dir : Raiz_(Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar)));

        public static Workbook Abre(Action<Assembly> antesDeIniciar = null) =>
            Workbook.Open(Path.Combine(Raiz, "src", "Libro.txt"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RENRALIN.dll"), antesDeIniciar);

        /// <summary>
        /// Formula gives a constant cell's text and a formula cell's formula, so the tests compare
        /// what was entered.
        /// </summary>
        public static object Celda(this Workbook libro, string hoja, string celda) => libro.Sheet(hoja).Range[celda].Formula;

        /// <summary>
        /// Runs the action, answering each dialog it opens: the file dialog with the given files
        /// (none: cancelled), message boxes with OK. Returns the captions of the message boxes.
        /// </summary>
        public static List<string> Responde(Action accion, params string[] archivos)
        {
            var titulos = new List<string>();
            var reloj = new Timer { Interval = 200 };
            reloj.Tick += (s, e) =>
            {
                // ToList takes a snapshot because clicking a button closes forms while OpenForms
                // is being read. A form with an editable combo box is taken as the file dialog,
                // and any other form with an accept button as a message box.
                foreach (var forma in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.AcceptButton != null).ToList())
                {
                    var nombre = Controles(forma).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (nombre == null)
                        titulos.Add(forma.Text);
                    else if (archivos.Length == 0)
                    {
                        forma.CancelButton.PerformClick();
                        continue;
                    }
                    else
                        nombre.Text = string.Join(" ", archivos.Select(a => "\"" + a + "\""));
                    forma.AcceptButton.PerformClick();
                }
            };
            reloj.Start();
            try { accion(); }
            finally { reloj.Dispose(); }
            return titulos;
        }

        private static IEnumerable<Control> Controles(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Controles(h)));
    }
}
