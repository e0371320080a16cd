// Stand-in for Excel with the VSTO runtime, as the host program: opens a workbook document, loads the
// customization as the runtime does, then types into cells and uses the ribbon as a user would.
// Usage: Excel.exe WORKBOOK CUSTOMIZATION.dll [SHEET!A1=value | Label=Item | ButtonLabel]...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace ExcelHost
{
    /// <summary>An open workbook document with its customization loaded.</summary>
    public sealed class Workbook : Factory, IServiceProvider
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();
        private readonly List<RibbonBase> ribbons = new List<RibbonBase>();

        public Application Application { get; }
        /// <summary>The customization's assembly, loaded anew for each document as the runtime gives each its own domain.</summary>
        public Assembly Customization { get; }
        public bool Closed => Application.Closed;

        /// <summary>The document: one sheet a line in tab order, code name and tab name.</summary>
        public static Workbook Open(string document, string customization, Action<Assembly> beforeStartup = null)
        {
            var hojas = File.ReadAllLines(document).Where(l => l.Trim().Length > 0).Select(l => l.Trim().Split(new[] { ' ', '\t' }, 2));
            return new Workbook(new Application(hojas), Assembly.Load(File.ReadAllBytes(customization)), beforeStartup);
        }

        private Workbook(Application application, Assembly customization, Action<Assembly> beforeStartup)
        {
            Application = application;
            Customization = customization;
            beforeStartup?.Invoke(customization);
            var items = customization.GetTypes()
                .Select(t => (Type: t, At: t.GetCustomAttribute<StartupObjectAttribute>()))
                .Where(t => t.At != null).OrderBy(t => t.At.Index);
            foreach (var (tipo, _) in items)
            {
                var item = (IEntryPoint)Activator.CreateInstance(tipo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this, this }, null);
                item.Initialize();
                item.InitializeDataBindings();
                item.FinishInitialization();
                if (Closed) return;
                if (item is WorkbookBase libro)
                    foreach (var cinta in libro.Ribbons().OfType<RibbonBase>())
                    {
                        ribbons.Add(cinta);
                        cinta.OnLoad();
                    }
            }
        }

        RibbonFactory Factory.GetRibbonFactory() => ribbonFactory;
        object IServiceProvider.GetService(Type serviceType) => serviceType == typeof(Application) ? Application : null;

        public Worksheet Sheet(string name) => (Worksheet)Application.Sheets[name];

        /// <summary>SHEET!A1=value types a value, Label=Item picks a drop-down item, any other word clicks that button.</summary>
        public void Do(string arg)
        {
            var bang = arg.IndexOf('!');
            var equals = arg.IndexOf('=', Math.Max(bang, 0));
            if (bang > 0 && equals > bang) Type(arg.Substring(0, equals), arg.Substring(equals + 1));
            else if (equals > 0) Pick(arg.Substring(0, equals), arg.Substring(equals + 1));
            else Click(arg);
        }

        public void Type(string cell, string value)
        {
            var bang = cell.LastIndexOf('!');
            Sheet(cell.Substring(0, bang)).Range[cell.Substring(bang + 1)].Value = value;
        }

        public void Click(string label) => Control<RibbonButton>(label).PerformClick();

        public void Pick(string label, string item)
        {
            var lista = Control<RibbonDropDown>(label);
            lista.SelectedItem = lista.Items.FirstOrDefault(i => i.Label == item) ?? throw new ArgumentException("No item " + item + " in " + label);
        }

        private T Control<T>(string label) where T : RibbonControl
        {
            if (Closed) throw new InvalidOperationException("The workbook is closed.");
            return ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<T>().FirstOrDefault(c => c.Label == label)
                ?? throw new ArgumentException("No ribbon control " + label);
        }

        /// <summary>Each sheet's non-empty cells: address, then value or formula.</summary>
        public string Print()
        {
            var texto = new StringBuilder();
            foreach (var hoja in Application.Sheets.Items)
                foreach (var k in hoja.Cells_.Keys.Where(k => hoja.Filled(k.Item1, k.Item2)).OrderBy(k => k.Item1).ThenBy(k => k.Item2))
                {
                    var celda = hoja.Range.Cells[k.Item1, k.Item2];
                    texto.Append(hoja.Name).Append('!').Append(Range.ColumnLetters(k.Item2)).Append(k.Item1).Append('\t')
                        .AppendLine(Convert.ToString(celda.Formula, CultureInfo.InvariantCulture));
                }
            return texto.ToString();
        }

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: Excel.exe WORKBOOK CUSTOMIZATION.dll [SHEET!A1=value | Label=Item | ButtonLabel]...");
                return 2;
            }
            var libro = Open(args[0], args[1]);
            var fallos = 0;
            foreach (var arg in args.Skip(2))
            {
                try { libro.Do(arg); }
                catch (Exception e)
                {
                    fallos++;
                    Console.Error.WriteLine(arg + ": " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).Message);
                }
            }
            Console.Write(libro.Print());
            return fallos == 0 ? 0 : 1;
        }
    }
}
