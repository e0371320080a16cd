using System;
using Microsoft.Office.Tools.Excel;
using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace RENRALIN
{
    /// <summary>
    /// Builds the asset-type summary sheet, which totals cost and depreciation per asset type from
    /// the INVERSIONES sheet.
    /// </summary>
    class Aux29
    {
        /// <summary>
        /// Takes no input and returns nothing; it unprotects the sheet before any write because
        /// writes to a locked cell fail while protection is on, and it does not protect the sheet
        /// again before returning.
        /// </summary>
        public void CargaTIPOS()
        {
            // Application.Sheets refers to the active workbook, and indexing it by name raises a
            // COM error if no sheet called TIPOAF exists there.
            Excel.Worksheet h28 = Globals.ThisWorkbook.Application.Sheets["TIPOAF"];
            // Zoom is set on the application's active window, so it applies to whichever sheet is
            // showing at the time, not necessarily TIPOAF.
            h28.Application.ActiveWindow.Zoom = 120;
            h28.Unprotect(Password: 4954);
            // "#,###" adds thousands separators and no decimals, and it renders zero as an empty
            // cell, so types with no assets look blank; for example 1234567.8 displays as
            // 1,234,568.
            h28.get_Range("E2:G16").NumberFormat = "#,###";
            h28.get_Range("A1").Value = "TIPO DE ACTIVO";
            h28.get_Range("B1").Value = "#TIPO";
            // Type numbers 1 to 15 sit in B2:B16, and every formula in E, F and G reads its
            // criterion from these cells, so changing a number here changes which INVERSIONES rows
            // that line totals.
            h28.get_Range("B2").Value = "1";
            h28.get_Range("B3").Value = "2";
            h28.get_Range("B4").Value = "3";
            h28.get_Range("B5").Value = "4";
            h28.get_Range("B6").Value = "5";
            h28.get_Range("B7").Value = "6";
            h28.get_Range("B8").Value = "7";
            h28.get_Range("B9").Value = "8";
            h28.get_Range("B10").Value = "9";
            h28.get_Range("B11").Value = "10";
            h28.get_Range("B12").Value = "11";
            h28.get_Range("B13").Value = "12";
            h28.get_Range("B14").Value = "13";
            h28.get_Range("B15").Value = "14";
            h28.get_Range("B16").Value = "15";
            h28.get_Range("C1").Value = "% DEP CONT";
            h28.get_Range("D1").Value = "% DEP FIS";
            h28.get_Range("E1").Value = "T MOI";
            h28.get_Range("F1").Value = "T DEP CONT";
            h28.get_Range("G1").Value = "T DEP FISCAL";
            h28.get_Range("D17").Value = "SUMAS: >";
            h28.get_Range("E2").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B2,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E3").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B3,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E4").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B4,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E5").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B5,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E6").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B6,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E7").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B7,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E8").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B8,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E9").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B9,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E10").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B10,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E11").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B11,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E12").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B12,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E13").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B13,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E14").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B14,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E15").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B15,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E16").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B16,INVERSIONES!$F$5:$F$1500)";
            h28.get_Range("E17").FormulaLocal = "=SUMA(E2:E16)";
            // Same criterion as column E, but this sums column Q of INVERSIONES. The $ before B keeps
            // the criterion in column B if the formula is copied sideways.
            h28.get_Range("F2").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B2,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F3").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B3,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F4").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B4,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F5").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B5,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F6").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B6,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F7").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B7,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F8").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B8,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F9").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B9,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F10").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B10,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F11").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B11,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F12").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B12,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F13").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B13,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F14").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B14,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F15").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B15,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F16").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B16,INVERSIONES!$Q$5:$Q$1500)";
            h28.get_Range("F17").FormulaLocal = "=SUMA(F2:F16)";
            // Same pattern again, summing column AD of INVERSIONES.
            h28.get_Range("G2").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B2,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G3").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B3,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G4").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B4,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G5").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B5,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G6").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B6,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G7").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B7,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G8").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B8,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G9").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B9,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G10").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B10,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G11").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B11,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G12").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B12,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G13").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B13,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G14").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B14,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G15").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B15,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G16").FormulaLocal = "=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B16,INVERSIONES!$AD$5:$AD$1500)";
            h28.get_Range("G17").FormulaLocal = "=SUMA(G2:G16)";
            h28.get_Range("A:A").ColumnWidth = 32;
            h28.get_Range("B:B").ColumnWidth = 6;
            h28.get_Range("C:G").ColumnWidth = 14;
            // Ranges joined by commas are multi-area ranges, so a single call formats the header
            // row and the "SUMAS: >" label; column B is centred in full so the type numbers line
            // up.
            h28.get_Range("A1:G1,D17").HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            h28.get_Range("B:B").HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            // The header and total rows share one colour, while the light green marks exactly the
            // cells that are unlocked further down, so colour tells the user where input is
            // expected.
            h28.get_Range("A1:G1,A17:G17").Interior.Color = Excel.XlRgbColor.rgbLightSteelBlue;
            h28.get_Range("A2:A16,C2:D16").Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            // The dotted hairline border covers the table and only D17:G17 of the total row, so
            // A17:C17 keep no border.
            Excel.Range rango = h28.get_Range("A1:G16,D17:G17");
            Excel.Borders bordes = rango.Borders;
            bordes.LineStyle = Excel.XlLineStyle.xlDot;
            bordes.Weight = Excel.XlBorderWeight.xlHairline;
            // Only the type names and the two percentage columns stay editable; Locked and
            // FormulaHidden take effect only while the sheet is protected.
            h28.get_Range("A2:A16,C2:C16,D2:D16").Locked = false;
            // Hides the SUMAR.SI and SUMA formulas of E2:G17 from the formula bar once the sheet
            // is protected, while their results stay visible.
            h28.get_Range("E2:G16,E17:G17").FormulaHidden = true;
        }
    }
}
