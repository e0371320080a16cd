/*
 * Lays out the PAGADOS worksheet as an investment schedule, setting its number formats, titles,
 * column headers, total formulas, colors, borders and cell protection flags. The constructor reads
 * the last data row from Variables.Activos.TopeActivos and looks up the sheet by name once.
 * CargaINVERSIONES then writes everything through that stored sheet reference, and the stored row
 * limit sets the size of every range that runs down the data rows. Data rows start at row 5, row 3
 * holds totals and reference dates, and row 4 holds column titles.
 */
using System;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    /// <summary>
    /// Holds the target sheet and row limit captured at construction, so an instance must be
    /// created after the PAGADOS sheet exists and the asset limit is set.
    /// </summary>
    internal class Aux7
    {

        /// <summary>
        /// Writes the whole layout in one pass without reading any cell values, so calling it again
        /// rewrites the same content. Formulas go through FormulaLocal with Spanish function names
        /// (SUMA, SI.ERROR, FECHA), so Excel parses them under the user's language settings. With
        /// topeAF = 200, F3 becomes =Suma(F5:F200) and the date format covers C5:E200. Header cells
        /// AH4 to AO4 are cleared before AH4 to AK4 get their PP labels, and that order leaves AL4
        /// to AO4 empty.
        /// </summary>
        public void CargaINVERSIONES()
        {
            // Zoom goes to the application's active window, not to h7 itself, so it only affects
            // this sheet when PAGADOS is the window being shown. In the date line, string.Format
            // has no placeholders and returns the pattern unchanged. AA3 gives December 31 of the
            // year typed in A3 and Z3 gives December 31 of the year before, while a value in A3
            // that FECHA cannot use shows "-" in both.
            h7.Application.ActiveWindow.Zoom = 120;
            ((Excel._Worksheet)h7)["A3"].NumberFormat = "####";                               // fmt esp
            ((Excel._Worksheet)h7)["J:J,K:K"].NumberFormat = "##%";                          // fmt %
            ((Excel._Worksheet)h7)["F:F,L:L,P:S,W:Y,AD:AD,Y3:AO3"].NumberFormat = "#,##0.00"; // fmt default
            ((Excel._Worksheet)h7)["H:H,W:Y,AD:AD,AF:AK"].NumberFormat = "#,##0";             // fmt #
            ((Excel._Worksheet)h7)["AC:AC"].NumberFormat = "#.0000";                          // fmt 4dec
            ((Excel._Worksheet)h7)["AA3,Z3,C5:E" + topeAF].NumberFormat = string.Format("dd/MM/yyyy", Array.Empty<object>());  // fecha!!!!
            ((Excel._Worksheet)h7)["L:O,I:I,S:V,Z:AA"].Columns.Hidden = true;
            ((Excel._Worksheet)h7)["C3:E3,G1,G3,A4:AO4,P2,AC2"].Font.Size = 8;
            // titulos
            ((Excel._Worksheet)h7)["A1"].Value = "CEDULA DE INTEGRACION DE INVERSIONES";
            ((Excel._Worksheet)h7)["A2"].FormulaLocal = "=INICIO!$B$2";
            ((Excel._Worksheet)h7)["AA2"].Value = "EJER CALC";
            ((Excel._Worksheet)h7)["Z2"].Value = "EJER ANT";
            ((Excel._Worksheet)h7)["A3"].FormulaLocal = "=INICIO!$C$3";
            ((Excel._Worksheet)h7)["C3"].Value = "DD/MM/AAAA";
            ((Excel._Worksheet)h7)["D3"].Value = "DD/MM/AAAA";
            ((Excel._Worksheet)h7)["E3"].Value = "SUMA >>";
            ((Excel._Worksheet)h7)["AA3"].FormulaLocal = "=SI.ERROR(FECHA($A$3,12,31),\"-\")";
            ((Excel._Worksheet)h7)["Z3"].FormulaLocal = "=SI.ERROR(FECHA($A$3-1,12,31),\"-\")";
            // titulos de columna
            ((Excel._Worksheet)h7)["A4"].Value = "DESCRIPCION";
            ((Excel._Worksheet)h7)["B4"].Value = "TIPO";
            ((Excel._Worksheet)h7)["C4"].Value = "F ADQUISICION";
            ((Excel._Worksheet)h7)["D4"].Value = "F UTILIZACION";
            ((Excel._Worksheet)h7)["E4"].Value = "FECHA BAJA";
            ((Excel._Worksheet)h7)["F4"].Value = "MOI";
            ((Excel._Worksheet)h7)["G3"].Value = "TDEDUCCION";
            ((Excel._Worksheet)h7)["G4"].Value = "(N/H)";
            ((Excel._Worksheet)h7)["H4"].Value = "TMONTO";
            ((Excel._Worksheet)h7)["I4"].Value = "IDTIPO";
            ((Excel._Worksheet)h7)["J4"].Value = "TASACONT";
            ((Excel._Worksheet)h7)["K4"].Value = "TASAFIS";
            ((Excel._Worksheet)h7)["L4"].Value = "$DEP CMENS";
            ((Excel._Worksheet)h7)["M4"].Value = "#TOTAL CMES";
            ((Excel._Worksheet)h7)["N4"].Value = "#ACUM CMES";
            ((Excel._Worksheet)h7)["O4"].Value = "#EJER CMES";
            ((Excel._Worksheet)h7)["P4"].Value = "$DEPC ANTERIOR";
            ((Excel._Worksheet)h7)["Q4"].Value = "$DEPC EJERCICIO";
            ((Excel._Worksheet)h7)["R4"].Value = "$DEPC ACUMULADA";
            ((Excel._Worksheet)h7)["S4"].Value = "$DEP FMENS";
            ((Excel._Worksheet)h7)["T4"].Value = "#T FMES";
            ((Excel._Worksheet)h7)["U4"].Value = "#Y FMES";//A EJER CALC  (N-1) FMENS
            ((Excel._Worksheet)h7)["V4"].Value = "#X FMES";//A ANTERIOR  (N-2) FMENS
            ((Excel._Worksheet)h7)["W4"].Value = "$DEPF ANTERIOR";
            ((Excel._Worksheet)h7)["X4"].Value = "$DEPF EJERCICIO";
            ((Excel._Worksheet)h7)["Y4"].Value = "$DEPF ACUMULADA";
            ((Excel._Worksheet)h7)["Z4"].Value = ""; // intermedia
            ((Excel._Worksheet)h7)["AA4"].Value = ""; // intermedia
            ((Excel._Worksheet)h7)["AB4"].Value = "1/2 EJER";
            ((Excel._Worksheet)h7)["AC4"].Value = "FACTOR INPC";
            ((Excel._Worksheet)h7)["AD4"].Value = "$ DEPF ACTUALIZADA";
            ((Excel._Worksheet)h7)["AH4"].Value = "";
            ((Excel._Worksheet)h7)["AI4"].Value = "";
            ((Excel._Worksheet)h7)["AJ4"].Value = "";
            ((Excel._Worksheet)h7)["AK4"].Value = "";
            ((Excel._Worksheet)h7)["AL4"].Value = "";
            ((Excel._Worksheet)h7)["AM4"].Value = "";
            ((Excel._Worksheet)h7)["AN4"].Value = "";
            ((Excel._Worksheet)h7)["AO4"].Value = "";
            ((Excel._Worksheet)h7)["AF4"].Value = "PP ENE";
            ((Excel._Worksheet)h7)["AG4"].Value = "PP FEB";
            ((Excel._Worksheet)h7)["AH4"].Value = "PP MAR";
            ((Excel._Worksheet)h7)["AI4"].Value = "PP ABR";
            ((Excel._Worksheet)h7)["AJ4"].Value = "PP MAY";
            ((Excel._Worksheet)h7)["AK4"].Value = "PP JUN";
            ((Excel._Worksheet)h7)["P2"].Value = "AJUSTEXDECL";
            ((Excel._Worksheet)h7)["AC2"].Value = "AJUSTEXDECL";
            //  formulas de suma
            ((Excel._Worksheet)h7)["F3"].FormulaLocal = "=Suma(F5:F" + topeAF + ")";
            ((Excel._Worksheet)h7)["P3"].FormulaLocal = "=Suma(P5:P" + topeAF + ")";
            ((Excel._Worksheet)h7)["Q3"].FormulaLocal = "=Suma(Q5:Q" + topeAF + ")";
            ((Excel._Worksheet)h7)["R3"].FormulaLocal = "=Suma(R5:R" + topeAF + ")";
            ((Excel._Worksheet)h7)["W3"].FormulaLocal = "=Suma(W5:W" + topeAF + ")";
            ((Excel._Worksheet)h7)["X3"].FormulaLocal = "=Suma(X5:X" + topeAF + ")";
            ((Excel._Worksheet)h7)["Y3"].FormulaLocal = "=Suma(Y5:Y" + topeAF + ")";
            ((Excel._Worksheet)h7)["AD3"].FormulaLocal = "=Suma(AD5:AD" + topeAF + ")";
            ((Excel._Worksheet)h7)["AF3"].FormulaLocal = "=Suma(AF5:AF" + topeAF + ")";
            ((Excel._Worksheet)h7)["AG3"].FormulaLocal = "=Suma(AG5:AG" + topeAF + ")";
            ((Excel._Worksheet)h7)["AH3"].FormulaLocal = "=Suma(AH5:AH" + topeAF + ")";
            ((Excel._Worksheet)h7)["AI3"].FormulaLocal = "=Suma(AI5:AI" + topeAF + ")";
            ((Excel._Worksheet)h7)["AJ3"].FormulaLocal = "=Suma(AJ5:AJ" + topeAF + ")";
            ((Excel._Worksheet)h7)["AK3"].FormulaLocal = "=Suma(AK5:AK" + topeAF + ")";
            // colores
            ((Excel._Worksheet)h7)["A1"].Interior.Color = Excel.XlRgbColor.rgbBlack;
            ((Excel._Worksheet)h7)["A1"].Font.Color = Excel.XlRgbColor.rgbWhite;
            ((Excel._Worksheet)h7)["H4:AD4,AF4:AK4"].Interior.Color = Excel.XlRgbColor.rgbGray;
            ((Excel._Worksheet)h7)["H4:AD4,AF4:AK4"].Font.Color = Excel.XlRgbColor.rgbWhite;

            ((Excel._Worksheet)h7)["P2,AC2"].Interior.Color = Excel.XlRgbColor.rgbLightYellow;

            ((Excel._Worksheet)h7)["C3:AD3,AF3:AK3"].Interior.Color = Excel.XlRgbColor.rgbLightGoldenrodYellow;

            ((Excel._Worksheet)h7)["A4:G4,Q2,AD2"].Interior.Color = Excel.XlRgbColor.rgbLightGreen;

            ((Excel._Worksheet)h7)["A1:G1"].MergeCells = true;
            ((Excel._Worksheet)h7)["A1,P2,AC2,A4:AK4,C3,D3,Z2,G:G,AM:AM"].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            ((Excel._Worksheet)h7)["AE2:AF2,AC2:AN2"].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
            ((Excel._Worksheet)h7)["A2,A3"].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            ((Excel._Worksheet)h7)["E3"].HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
            ((Excel._Worksheet)h7)["A:B"].ColumnWidth = 24;
            ((Excel._Worksheet)h7)["F:F,H:H,P:R,W:Y,AC:AQ"].ColumnWidth = 14;
            // Dotted hairline borders cover columns A to AQ from row 1 down to row topeAF, hidden
            // columns included. The two lines after this block take effect only once the sheet is
            // protected: formulas in the title, total and computed cells stay hidden, and only the
            // input block A5:G plus Q2 and AD2 stay editable.
            Excel.Range range3 = (Excel.Range)((Excel._Worksheet)h7)["A1:AQ" + topeAF];
            // The Borders collection of a multi-cell range applies the style to every cell edge
            // inside it, not just the outline.
            Excel.Borders borders = range3.Borders;
            borders.LineStyle = Excel.XlLineStyle.xlDot;
            borders.Weight = Excel.XlBorderWeight.xlHairline;
            ((Excel._Worksheet)h7)["A2,A3,F3,P3:AD3,AF3:AK3,H5:AK" + topeAF].FormulaHidden = true;
            ((Excel._Worksheet)h7)["A5:G" + topeAF + ",Q2,AD2"].Locked = false;



        }
        /// <summary>
        /// Last row of the data area. Every per-row range, total formula and border in
        /// CargaINVERSIONES ends at this row, and data begins at row 5.
        /// </summary>
        private int topeAF;
        /// <summary>
        /// Typed sheet reference that every cell write in CargaINVERSIONES goes through after being
        /// cast to Excel._Worksheet.
        /// </summary>
        private Excel.Worksheet h7;
        /// <summary>
        /// Captures the state that CargaINVERSIONES needs, so building the object is the only step
        /// required before the call.
        /// </summary>
        public Aux7()
        {
                // Copied once as an int, so later changes to TopeActivos are not seen by this
                // instance.
                topeAF = Variables.Activos.TopeActivos;
            // Looks up the sheet by its tab name through the workbook's application, so renaming
            // the tab breaks this lookup.
            h7 = (Excel.Worksheet)Globals.ThisWorkbook.Application.Sheets["PAGADOS"];
        }
    }
}
