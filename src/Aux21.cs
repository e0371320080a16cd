/*
 * Builds the ACUMULADOS summary grid: twelve data rows 5 to 16 under a header row 4, with a totals
 * row 3 that sums each column. It then merges the title blocks, colours the bands, draws borders
 * over B1:P20 and unlocks only the monthly entry cells. Everything is rebuilt on each call,
 * because the sheet is looked up inside the method.
 */
using System;
using System.Windows.Forms;
using _Excel = Microsoft.Office.Interop.Excel;
using Thread = System.Threading.Thread;

namespace RENRALIN
{
    class Aux21
    {
        //***************BALANZA DE PEQUEÑOS CONTRIBUYENTES****************
        public void CargaBPC()
        {
            _Excel.Worksheet wsh = Globals.ThisWorkbook.Application.Sheets["ACUMULADOS"];

            //***************OBTIENE VR DE CONFIGURACION**********
            int cfdipbc = Variables.PBC.CFDIsPBC;          
            int topecfdie = Variables.CFDI.TopeCFDI;
            //******************************************************************************       

            wsh.Range["C5:D16"].NumberFormat = "#,##0";

            wsh.Range["C4"].Value = "Mes";
            wsh.Range["D4"].Value = "Numero CFDI";
            wsh.Range["E4"].Value = "SubTotal";
            wsh.Range["F4"].Value = "Descuento";
            wsh.Range["G4"].Value = "IVA 16%";
            wsh.Range["H4"].Value = "IVA Ret";
            wsh.Range["I4"].Value = "ISR Ret";
            wsh.Range["J4"].Value = "Total CFDIs";
            wsh.Range["K4"].Value = "Efectivo";
            wsh.Range["L4"].Value = "Con Cheque";
            wsh.Range["M4"].Value = "Con Trans";
            wsh.Range["N4"].Value = "Tar de Cred";
            wsh.Range["O4"].Value = "Con Tar Deb";
            wsh.Range["P4"].Value = "En Otro";

            // FormulaLocal parses the text in the user's Excel language, so SUMA is recognised
            // only where that is the name of the sum function. With 3 in each of D5 to D16, D3
            // shows 36. Each column's sum spans exactly rows 5 to 16.
            wsh.Range["D3"].FormulaLocal = "=SUMA(D5:D16)";
            wsh.Range["E3"].FormulaLocal = "=SUMA(E5:E16)";
            wsh.Range["F3"].FormulaLocal = "=SUMA(F5:F16)";
            wsh.Range["G3"].FormulaLocal = "=SUMA(G5:G16)";
            wsh.Range["H3"].FormulaLocal = "=SUMA(H5:H16)";
            wsh.Range["I3"].FormulaLocal = "=SUMA(I5:I16)";
            wsh.Range["J3"].FormulaLocal = "=SUMA(J5:J16)";
            wsh.Range["K3"].FormulaLocal = "=SUMA(K5:K16)";
            wsh.Range["L3"].FormulaLocal = "=SUMA(L5:L16)";
            wsh.Range["M3"].FormulaLocal = "=SUMA(M5:M16)";
            wsh.Range["N3"].FormulaLocal = "=SUMA(N5:N16)";
            wsh.Range["O3"].FormulaLocal = "=SUMA(O5:O16)";
            wsh.Range["P3"].FormulaLocal = "=SUMA(P5:P16)";

            // Each comma-separated area becomes its own merged block. The merged content lives in
            // its top-left cell, which is why B1 and D2 are the cells styled below.
            wsh.Range["B1:L1,B2:C2,D2:F2"].MergeCells = true;
            wsh.Range["B1,D2,C3"].HorizontalAlignment = _Excel.XlHAlign.xlHAlignCenter;
            wsh.Range["H2,H3"].HorizontalAlignment = _Excel.XlHAlign.xlHAlignLeft;
            wsh.Range["B:P"].ColumnWidth = 14;

            wsh.Range["D2"].Font.Size = 9;
            wsh.Range["B1"].Interior.Color = _Excel.XlRgbColor.rgbBlack;
            wsh.Range["B1"].Font.Color = _Excel.XlRgbColor.rgbWhite;

            wsh.Range["D2,D3:F3"].Interior.Color = _Excel.XlRgbColor.rgbLightSteelBlue;
            wsh.Range["B4:P4,B20:P20"].Interior.Color = _Excel.XlRgbColor.rgbLightSlateGray;
            wsh.Range["B4:P4,B20:P20"].Font.Color = _Excel.XlRgbColor.rgbWhite;

            _Excel.Range Rng = wsh.Range["B1:P20"];
            _Excel.Borders Brdr = Rng.Borders;
            // Sets a dotted hairline border on the cells of the block B1:P20, which ends at the
            // band in row 20.
            Brdr.LineStyle = _Excel.XlLineStyle.xlDot;
            Brdr.Weight = _Excel.XlBorderWeight.xlHairline;

            // Only the twelve monthly rows stay editable under protection. The totals in row 3 and
            // the headers in row 4 stay locked.
            wsh.Range["B5:P16"].Locked = false;

            wsh.Range["H2:J2,D3,D3:M3,B4"].FormulaHidden = true;
        }
    }
}
