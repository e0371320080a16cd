// Stand-in for Excel's object model (Microsoft.Office.Interop.Excel), which can't be had here.
// One workbook kept in memory, with only the members RENRALIN calls, shaped as it calls them.
// Formulas are kept as the text written and never evaluated: a formula cell has no value. The one
// exception is PasteSpecial(xlPasteValues) of a formula made only of cell references, alone or joined with "&".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlDirection { xlUp }
    public enum XlHAlign { xlHAlignCenter, xlHAlignLeft, xlHAlignRight }
    public enum XlVAlign { xlVAlignCenter }
    public enum XlLineStyle { xlDot }
    public enum XlBorderWeight { xlHairline }
    public enum XlPasteType { xlPasteValues }
    public enum XlFileFormat { }
    public enum XlRgbColor
    {
        rgbBeige, rgbBlack, rgbDarkGray, rgbGold, rgbGray, rgbLightGoldenrodYellow, rgbLightGray,
        rgbLightGreen, rgbLightSlateGray, rgbLightSteelBlue, rgbLightYellow, rgbWhite
    }

    /// <summary>The running Excel with its one workbook.</summary>
    public class Application
    {
        internal Range Clipboard;
        internal bool Closed;

        internal Application(IEnumerable<string[]> hojas)
        {
            Sheets = new Sheets(hojas.Select(h => new Worksheet(this, h[0], h[1])).ToList());
            Sheets.Items[0].ActiveIn = true;
        }

        public Sheets Sheets { get; }
        public dynamic ActiveSheet => Sheets.Items.First(h => h.ActiveIn);
        public Range Range => ((Worksheet)ActiveSheet).Range;
        public Range ActiveCell => ((Worksheet)ActiveSheet).ActiveCell;
        public dynamic Selection => ((Worksheet)ActiveSheet).Selection;
        public Window ActiveWindow => new Window((Worksheet)ActiveSheet);
        public object StatusBar { get; set; }
        public bool DisplayStatusBar { get; set; }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> Items;
        internal Sheets(List<Worksheet> items) { Items = items; }

        public dynamic this[object Index]
        {
            get
            {
                // A sheet name must match exactly, case included, while Excel finds sheet names
                // regardless of case.
                var hoja = Index is string nombre ? Items.FirstOrDefault(h => h.Name == nombre)
                    : Items.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
                return hoja ?? throw new COMException("Invalid index. (Exception from HRESULT: 0x8002000B (DISP_E_BADINDEX))", unchecked((int)0x8002000B));
            }
        }
    }

    public abstract class _Worksheet
    {
        public abstract Range Range { get; }
        public Range get_Range(object Cell1, object Cell2 = null) => Range[Cell1, Cell2];
    }

    /// <summary>A sheet: its cells, its columns, its view and its protection.</summary>
    public class Worksheet : _Worksheet
    {
        internal const int MaxRow = 1048576, MaxColumn = 16384;
        internal readonly Dictionary<(int, int), Dictionary<string, object>> Cells_ = new Dictionary<(int, int), Dictionary<string, object>>();
        internal readonly Dictionary<int, Dictionary<string, object>> Columns_ = new Dictionary<int, Dictionary<string, object>>();
        internal readonly Dictionary<string, object> View = new Dictionary<string, object>();
        internal bool ActiveIn;
        internal Range Selection;
        internal Range ActiveCell;
        private string password;

        internal Worksheet(Application application, string codeName, string name)
        {
            Application = application;
            CodeName = codeName;
            Name = name;
            ActiveCell = Selection = Range["A1"];
        }

        public Application Application { get; }
        public string CodeName { get; }
        public string Name { get; set; }
        public bool ProtectContents { get; private set; }
        public override Range Range => new Range(this, new[] { new Area(1, 1, MaxRow, MaxColumn) });
        public Range Cells => Range;
        public Range Columns => Range;

        public void Activate()
        {
            foreach (var hoja in Application.Sheets.Items) hoja.ActiveIn = hoja == this;
        }

        public void Protect(object Password = null)
        {
            // Only the flag and password are recorded and nothing checks them on writing, so
            // set_Value still changes a locked cell of a protected sheet, where Excel raises an
            // error.
            ProtectContents = true;
            password = Convert.ToString(Password);
        }

        public void Unprotect(object Password = null)
        {
            if (ProtectContents && (password ?? "") != (Convert.ToString(Password) ?? ""))
                throw new COMException("The password you supplied is not correct.");
            ProtectContents = false;
        }

        internal object Get(int row, int column, string property)
        {
            if (Cells_.TryGetValue((row, column), out var celda) && celda.TryGetValue(property, out var v)) return v;
            if (Columns_.TryGetValue(column, out var col) && col.TryGetValue(property, out v)) return v;
            return property == "Locked" ? true : property == "NumberFormat" ? "General" : (object)null;
        }

        internal void Set(int row, int column, string property, object value)
        {
            if (!Cells_.TryGetValue((row, column), out var celda)) Cells_[(row, column)] = celda = new Dictionary<string, object>();
            celda[property] = value;
        }

        internal bool Filled(int row, int column) => Get(row, column, "Value") != null || Get(row, column, "Formula") != null;
    }

    /// <summary>The window: zoom, split and frozen panes of the active sheet.</summary>
    public class Window
    {
        private readonly Worksheet hoja;
        internal Window(Worksheet hoja) { this.hoja = hoja; }
        public object Zoom { get => Lee("Zoom"); set => hoja.View["Zoom"] = value; }
        public object SplitRow { get => Lee("SplitRow"); set => hoja.View["SplitRow"] = value; }
        public object FreezePanes { get => Lee("FreezePanes"); set => hoja.View["FreezePanes"] = value; }
        private object Lee(string p) => hoja.View.TryGetValue(p, out var v) ? v : null;
    }

    internal struct Area
    {
        public int R1, C1, R2, C2;
        public Area(int r1, int c1, int r2, int c2) { R1 = r1; C1 = c1; R2 = r2; C2 = c2; }
        public bool WholeColumns => R1 == 1 && R2 == Worksheet.MaxRow;
        public IEnumerable<(int, int)> Cells()
        {
            for (var r = R1; r <= R2; r++)
                for (var c = C1; c <= C2; c++) yield return (r, c);
        }
    }

    /// <summary>An indexed COM property (Offset[r, c], End[dir]): an object with an indexer.</summary>
    public sealed class Indexed
    {
        private readonly Func<object, object, Range> f;
        internal Indexed(Func<object, object, Range> f) { this.f = f; }
        public Range this[object Index1, object Index2 = null] => f(Index1, Index2);
    }

    /// <summary>One or more areas of cells of a sheet. Reading a format reads the first cell.</summary>
    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly Area[] Areas;

        internal Range(Worksheet sheet, Area[] areas) { Sheet = sheet; Areas = areas; }

        private Area First => Areas[0];
        public int Row => First.R1;
        public int Column => First.C1;
        public Range Rows => this;
        public Range Columns => this;
        public Range Cells => this;
        public Range EntireRow => new Range(Sheet, Areas.Select(a => new Area(a.R1, 1, a.R2, Worksheet.MaxColumn)).ToArray());

        /// <summary>Range[address], Range[address, Missing], Range[cell1, cell2]; Cells[row, column] from the first cell.</summary>
        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is string direccion && !int.TryParse(direccion, out _))
                {
                    var r = new Range(Sheet, Parse(direccion));
                    if (ColumnIndex is string || ColumnIndex is Range)
                    {
                        var otro = ColumnIndex as Range ?? this[ColumnIndex];
                        var a = r.First; var b = otro.First;
                        r = new Range(Sheet, new[] { new Area(Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2)) });
                    }
                    return r;
                }
                var fila = First.R1 + Convert.ToInt32(RowIndex) - 1;
                var columna = First.C1 + (ColumnIndex is string letras && !int.TryParse(letras, out _) ? ColumnNumber(letras) : Convert.ToInt32(ColumnIndex ?? 1)) - 1;
                return Cell(fila, columna);
            }
        }

        /// <summary>
        /// This gives the single cell shifted from the top-left cell, while Excel's Offset shifts
        /// the whole range and keeps its size.
        /// </summary>
        public Indexed Offset => new Indexed((r, c) => Cell(First.R1 + Convert.ToInt32(r), First.C1 + Convert.ToInt32(c ?? 0)));

        /// <summary>
        /// The direction argument is ignored and the search always runs upward, which matches Excel
        /// only for xlUp.
        /// </summary>
        public Indexed End => new Indexed((direccion, _) =>
        {
            var fila = First.R1;
            var c = First.C1;
            if (fila > 1 && Sheet.Filled(fila, c) && Sheet.Filled(fila - 1, c))
                while (fila > 1 && Sheet.Filled(fila - 1, c)) fila--;
            else
                do fila--; while (fila > 1 && !Sheet.Filled(fila, c));
            return Cell(Math.Max(fila, 1), c);
        });

        private Range Cell(int fila, int columna)
        {
            if (fila < 1 || columna < 1 || fila > Worksheet.MaxRow || columna > Worksheet.MaxColumn)
                throw new COMException("Application-defined or object-defined error.");
            return new Range(Sheet, new[] { new Area(fila, columna, fila, columna) });
        }

        public dynamic Value { get => get_Value(); set => set_Value(null, value); }
        /// <summary>
        /// Value2 behaves exactly like Value here, while Excel's Value2 returns dates and currency
        /// as plain doubles.
        /// </summary>
        public dynamic Value2 { get => get_Value(); set => set_Value(null, value); }

        public object get_Value(object RangeValueDataType = null)
        {
            if (First.R1 == First.R2 && First.C1 == First.C2) return Get("Value");
            var valores = (object[,])Array.CreateInstance(typeof(object), new[] { First.R2 - First.R1 + 1, First.C2 - First.C1 + 1 }, new[] { 1, 1 });
            foreach (var (r, c) in First.Cells()) valores[r - First.R1 + 1, c - First.C1 + 1] = Sheet.Get(r, c, "Value");
            return valores;
        }

        /// <summary>Writes as typing does: a leading apostrophe marks text and is dropped, text starting with "=" is a formula, text that reads as a number is a number unless the cell is formatted as text.</summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            foreach (var a in Areas)
                foreach (var (r, c) in a.Cells())
                {
                    // Each cell receives the same value, so an array is stored whole in every
                    // cell, while Excel spreads a two-dimensional array over the range cell by
                    // cell.
                    var v = value;
                    string formula = null;
                    if (v is string s)
                    {
                        if (s.StartsWith("'")) v = s.Substring(1);
                        else if (s.StartsWith("=")) { formula = s; v = null; }
                        else if (s.Length == 0) v = null;
                        else if (!Equals(Sheet.Get(r, c, "NumberFormat"), "@") && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) v = d;
                    }
                    else if (v is int || v is long || v is short || v is float || v is decimal) v = Convert.ToDouble(v);
                    Sheet.Set(r, c, "Value", v);
                    Sheet.Set(r, c, "Formula", formula);
                }
        }

        public object Formula
        {
            get => Get("Formula") ?? Convert.ToString(Get("Value"), CultureInfo.InvariantCulture);
            set => set_Value(null, value);
        }

        /// <summary>
        /// FormulaLocal is the same text as Formula here, while Excel's FormulaLocal gives function
        /// names and separators in the user's language.
        /// </summary>
        public object FormulaLocal { get => Formula; set => Formula = value; }

        public void ClearContents() => set_Value(null, null);

        public object NumberFormat { get => Get("NumberFormat"); set => Set("NumberFormat", value); }
        public object HorizontalAlignment { get => Get("HorizontalAlignment"); set => Set("HorizontalAlignment", value); }
        public object VerticalAlignment { get => Get("VerticalAlignment"); set => Set("VerticalAlignment", value); }
        public object Locked { get => Get("Locked"); set => Set("Locked", value); }
        public object FormulaHidden { get => Get("FormulaHidden"); set => Set("FormulaHidden", value); }
        public object MergeCells { get => Get("MergeCells"); set => Set("MergeCells", value); }
        public object ColumnWidth { get => Get("ColumnWidth"); set => SetColumns("ColumnWidth", value); }
        /// <summary>
        /// Hidden is stored on every column the range spans, so hiding whole rows such as "2:5"
        /// marks all columns hidden instead of hiding those rows as Excel does.
        /// </summary>
        public object Hidden { get => Get("Hidden"); set => SetColumns("Hidden", value); }
        public Font Font => new Font(this);
        public Interior Interior => new Interior(this);
        public Borders Borders => new Borders(this);

        internal object Get(string property) => Sheet.Get(First.R1, First.C1, property);

        internal void Set(string property, object value)
        {
            foreach (var a in Areas)
            {
                if (a.WholeColumns)
                {
                    SetColumns(property, value, a);
                    foreach (var k in Sheet.Cells_.Keys.Where(k => k.Item2 >= a.C1 && k.Item2 <= a.C2).ToList()) Sheet.Set(k.Item1, k.Item2, property, value);
                }
                else
                    foreach (var (r, c) in a.Cells()) Sheet.Set(r, c, property, value);
            }
        }

        private void SetColumns(string property, object value)
        {
            foreach (var a in Areas) SetColumns(property, value, a);
        }

        private void SetColumns(string property, object value, Area a)
        {
            for (var c = a.C1; c <= a.C2; c++)
            {
                if (!Sheet.Columns_.TryGetValue(c, out var col)) Sheet.Columns_[c] = col = new Dictionary<string, object>();
                col[property] = value;
            }
        }

        public void Select()
        {
            if (!Sheet.ActiveIn) throw new COMException("Select method of Range class failed");
            Sheet.Selection = this;
            Sheet.ActiveCell = Cell(First.R1, First.C1);
        }

        public void Activate() => Select();

        public void Copy() => Sheet.Application.Clipboard = this;

        public void PasteSpecial(XlPasteType Paste)
        {
            // The Paste argument is not read and each call pastes values, which matches Excel only
            // for xlPasteValues.
            var copia = Sheet.Application.Clipboard;
            var origen = copia.First;
            var valores = origen.Cells().Select(k => (k.Item1 - origen.R1, k.Item2 - origen.C1, copia.Sheet.Get(k.Item1, k.Item2, "Value") ?? Referencias(copia.Sheet, copia.Sheet.Get(k.Item1, k.Item2, "Formula") as string))).ToList();
            foreach (var (dr, dc, v) in valores)
            {
                var celda = Cell(First.R1 + dr, First.C1 + dc);
                celda.Set("Value", v);
                celda.Set("Formula", null);
            }
        }

        private static readonly Regex Referencia = new Regex(@"^(?:([A-Za-z0-9_]+)!)?(\$?[A-Za-z]{1,3}\$?\d+)$");

        /// <summary>
        /// What Excel gives a formula made only of cell references (a sheet's own when it names none), alone
        /// or joined with "&amp;": the value (0 for an empty cell) or the values joined as text. Null for any
        /// other formula, or one that reads a formula cell, as no formula is evaluated.
        /// </summary>
        private static object Referencias(Worksheet hoja, string formula)
        {
            if (formula == null) return null;
            var celdas = formula.Substring(1).Split('&').Select(p => Referencia.Match(p.Trim())).Select(m =>
                !m.Success ? null : m.Groups[1].Success ? hoja.Application.Sheets.Items.FirstOrDefault(h => h.Name == m.Groups[1].Value)?.Range[m.Groups[2].Value] : hoja.Range[m.Groups[2].Value]).ToList();
            if (celdas.Any(c => c == null || c.Get("Formula") != null)) return null;
            var valores = celdas.Select(c => c.Get("Value")).ToList();
            return valores.Count == 1 ? valores[0] ?? 0d : string.Concat(valores.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
        }

        /// <summary>Deletes the rows of the range; the rows below move up.</summary>
        public void Delete()
        {
            // All columns of the rows are removed even when the range spans only some columns, and
            // only the first area counts; Excel's Delete on part of a row moves only those cells.
            int r1 = First.R1, n = First.R2 - First.R1 + 1;
            var celdas = Sheet.Cells_.Where(k => k.Key.Item1 < r1 || k.Key.Item1 >= r1 + n).ToList();
            Sheet.Cells_.Clear();
            foreach (var k in celdas) Sheet.Cells_[(k.Key.Item1 < r1 ? k.Key.Item1 : k.Key.Item1 - n, k.Key.Item2)] = k.Value;
        }

        internal static int ColumnNumber(string letras) => letras.Aggregate(0, (n, l) => n * 26 + char.ToUpperInvariant(l) - 'A' + 1);

        internal static string ColumnLetters(int n)
        {
            var s = "";
            for (; n > 0; n = (n - 1) / 26) s = (char)('A' + (n - 1) % 26) + s;
            return s;
        }

        private static readonly Regex Part = new Regex(@"^\$?([A-Za-z]{1,3})?\$?(\d+)?$");

        /// <summary>"A1", "A1:B2", "B:AC", "2:5" and comma lists of them.</summary>
        internal static Area[] Parse(string direccion)
        {
            return direccion.Split(',').Select(trozo =>
            {
                var lados = trozo.Trim().Split(':').Select(l => Part.Match(l.Trim())).ToArray();
                if (lados.Length > 2 || lados.Any(m => !m.Success || (!m.Groups[1].Success && !m.Groups[2].Success)))
                    throw new COMException("Exception from HRESULT: 0x800A03EC (bad address " + direccion + ")", unchecked((int)0x800A03EC));
                var a = lados[0]; var b = lados[lados.Length - 1];
                int c1 = a.Groups[1].Success ? ColumnNumber(a.Groups[1].Value) : 1, c2 = b.Groups[1].Success ? ColumnNumber(b.Groups[1].Value) : Worksheet.MaxColumn;
                int r1 = a.Groups[2].Success ? int.Parse(a.Groups[2].Value) : 1, r2 = b.Groups[2].Success ? int.Parse(b.Groups[2].Value) : Worksheet.MaxRow;
                return new Area(Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
            }).ToArray();
        }
    }

    public class Font
    {
        private readonly Range r;
        internal Font(Range r) { this.r = r; }
        public object Color { get => r.Get("Font.Color"); set => r.Set("Font.Color", value); }
        public object Size { get => r.Get("Font.Size"); set => r.Set("Font.Size", value); }
        public object Bold { get => r.Get("Font.Bold"); set => r.Set("Font.Bold", value); }
    }

    public class Interior
    {
        private readonly Range r;
        internal Interior(Range r) { this.r = r; }
        public object Color { get => r.Get("Interior.Color"); set => r.Set("Interior.Color", value); }
    }

    public class Borders
    {
        private readonly Range r;
        internal Borders(Range r) { this.r = r; }
        public object LineStyle { get => r.Get("Borders.LineStyle"); set => r.Set("Borders.LineStyle", value); }
        public object Weight { get => r.Get("Borders.Weight"); set => r.Set("Borders.Weight", value); }
    }
}
