/*
 * Writes a fixed 11-row bracket table, with formatting, into the existing worksheet "T2" of the
 * workbook that hosts this add-in. The first columns hold typed constants per row: an index, a
 * lower and upper limit, a fixed amount and a percentage. The remaining columns are worksheet
 * formulas that scale the lower limit and the fixed amount to cumulative periods of 1 to 12
 * twelfths. Excel recalculates them whenever the constants in B or D change. The class keeps no
 * state, and one call to CargaT2 does all the work.
 */
using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Excel.Extensions;
namespace RENRALIN
{
    /// <summary>
    /// Holds no fields, so every instance behaves the same and CargaT2 can be called from any of
    /// them.
    /// </summary>
    class Aux16
    {
		/// <summary>
		/// Overwrites the same cells with the same values and formulas on every call, so calling it
		/// again restores the table rather than adding to it. It touches only A1:AC12 and whole
		/// columns B:AC, and leaves any other cells on the sheet alone.
		/// </summary>
		public void CargaT2()
		{
			// The sheet is looked up by name and is never created here, so the workbook must
			// already contain a sheet named "T2"; if it doesn't, this lookup throws before
			// anything is written.
			Excel.Worksheet wst2 = Globals.ThisWorkbook.Application.Sheets["T2"];
			// Sets the display format for the whole computed block up front, so the formula cells
			// written later show two decimals with thousands separators. With this pattern, a
			// value below 1 shows with no leading zero, for example 0.01 appears as .01.
			wst2.Range["F2:AC12"].NumberFormat = "#,###.00";
			// Sets the width on entire columns B through AC, not only on the table rows, so
			// anything else in those columns is resized too.
			wst2.Range["B:AC"].ColumnWidth = 14;
			// Styles the header row across all 29 columns A to AC so it spans both the constant
			// block B:E and the computed pairs F:AC.
			wst2.Range["A1:AC1"].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
			wst2.Range["A1:AC1"].Interior.Color = Excel.XlRgbColor.rgbGray;
			wst2.Range["A1:AC1"].Font.Color = Excel.XlRgbColor.rgbWhite;
			wst2.Range["A1"].Value = "2025";
			wst2.Range["B1"].Value = "LIMITE INF";
			wst2.Range["C1"].Value = "LIMITE SUP";
			wst2.Range["D1"].Value = "CUOTA FIJA";
			wst2.Range["E1"].Value = "% EXCEDENTE";
			// From F onward the headers come in pairs whose suffix n, running 1 to 12, matches the
			// multiplier the formulas in that pair apply. The suffix 12 pair in AB:AC corresponds
			// to the full twelve twelfths.
			wst2.Range["F1"].Value = "LIMITE INF1";
			wst2.Range["G1"].Value = "CUOTA FIJA1";
			wst2.Range["H1"].Value = "LIMITE INF2";
			wst2.Range["I1"].Value = "CUOTA FIJA2";
			wst2.Range["J1"].Value = "LIMITE INF3";
			wst2.Range["K1"].Value = "CUOTA FIJA3";
			wst2.Range["L1"].Value = "LIMITE INF4";
			wst2.Range["M1"].Value = "CUOTA FIJA4";
			wst2.Range["N1"].Value = "LIMITE INF5";
			wst2.Range["O1"].Value = "CUOTA FIJA5";
			wst2.Range["P1"].Value = "LIMITE INF6";
			wst2.Range["Q1"].Value = "CUOTA FIJA6";
			wst2.Range["R1"].Value = "LIMITE INF7";
			wst2.Range["S1"].Value = "CUOTA FIJA7";
			wst2.Range["T1"].Value = "LIMITE INF8";
			wst2.Range["U1"].Value = "CUOTA FIJA8";
			wst2.Range["V1"].Value = "LIMITE INF9";
			wst2.Range["W1"].Value = "CUOTA FIJA9";
			wst2.Range["X1"].Value = "LIMITE INF10";
			wst2.Range["Y1"].Value = "CUOTA FIJA10";
			wst2.Range["Z1"].Value = "LIMITE INF11";
			wst2.Range["AA1"].Value = "CUOTA FIJA11";
			wst2.Range["AB1"].Value = "LIMITE INF12";
			wst2.Range["AC1"].Value = "CUOTA FIJA12";
			// Row indexes 1 to 11 sit in rows 2 to 12, so index k is always in sheet row k+1.
			wst2.Range["A2"].Value = 1;
			wst2.Range["A3"].Value = 2;
			wst2.Range["A4"].Value = 3;
			wst2.Range["A5"].Value = 4;
			wst2.Range["A6"].Value = 5;
			wst2.Range["A7"].Value = 6;
			wst2.Range["A8"].Value = 7;
			wst2.Range["A9"].Value = 8;
			wst2.Range["A10"].Value = 9;
			wst2.Range["A11"].Value = 10;
			wst2.Range["A12"].Value = 11;
			// Lower limits rise strictly from row to row, and each one is exactly 0.01 above the
			// upper limit of the row before it. For example, C2 is 8952.49 and B3 is 8952.5, so
			// the ranges tile without gaps or overlap.
			wst2.Range["B2"].Value = 0.01;
			wst2.Range["B3"].Value = 8952.5;
			wst2.Range["B4"].Value = 75984.56;
			wst2.Range["B5"].Value = 133536.08;
			wst2.Range["B6"].Value = 155229.81;
			wst2.Range["B7"].Value = 185852.58;
			wst2.Range["B8"].Value = 374837.89;
			wst2.Range["B9"].Value = 590796;
			wst2.Range["B10"].Value = 1127926.85;
			wst2.Range["B11"].Value = 1503902.47;
			wst2.Range["B12"].Value = 4511707.38;
			wst2.Range["B2:B12"].NumberFormat = "#,###.00";
			// Upper limits pair with the lower limits in the same row, and the last row ends at
			// 12000000 in C12.
			wst2.Range["C2"].Value = 8952.49;
			wst2.Range["C3"].Value = 75984.55;
			wst2.Range["C4"].Value = 133536.07;
			wst2.Range["C5"].Value = 155229.8;
			wst2.Range["C6"].Value = 185852.57;
			wst2.Range["C7"].Value = 374837.88;
			wst2.Range["C8"].Value = 590795.99;
			wst2.Range["C9"].Value = 1127926.84;
			wst2.Range["C10"].Value = 1503902.46;
			wst2.Range["C11"].Value = 4511707.37;
			wst2.Range["C12"].Value = 12000000;
			wst2.Range["C2:C12"].NumberFormat = "#,###.00";
			// The first row's fixed amount is 0. Under the "#,###.00" pattern a zero displays as
			// .00 rather than 0.00.
			wst2.Range["D2"].Value = 0;
			wst2.Range["D3"].Value = 171.88;
			wst2.Range["D4"].Value = 4461.94;
			wst2.Range["D5"].Value = 10723.55;
			wst2.Range["D6"].Value = 14194.54;
			wst2.Range["D7"].Value = 19682.13;
			wst2.Range["D8"].Value = 60049.4;
			wst2.Range["D9"].Value = 110842.74;
			wst2.Range["D10"].Value = 271981.99;
			wst2.Range["D11"].Value = 392294.17;
			wst2.Range["D12"].Value = 1414947.85;
			wst2.Range["D2:D12"].NumberFormat = "#,###.00";
			// Percentages are stored as plain numbers, not as fractions. Column E gets no percent
			// format, so 1.92 displays as 1.92, not 192%, and 16 displays as 16.00 under "###.00".
			wst2.Range["E2"].Value = 1.92;
			wst2.Range["E3"].Value = 6.4;
			wst2.Range["E4"].Value = 10.88;
			wst2.Range["E5"].Value = 16;
			wst2.Range["E6"].Value = 17.92;
			wst2.Range["E7"].Value = 21.36;
			wst2.Range["E8"].Value = 23.52;
			wst2.Range["E9"].Value = 30;
			wst2.Range["E10"].Value = 32;
			wst2.Range["E11"].Value = 34;
			wst2.Range["E12"].Value = 35;
			wst2.Range["E2:E12"].NumberFormat = "###.00";
			// Each F cell is its row's lower limit divided by 12 and times 1. For row 3,
			// 8952.5/12*1 = 746.0417, displayed 746.04. The formulas contain only cell references,
			// parentheses, integers and the operators / and *, with no function names, decimal
			// points or argument separators, so FormulaLocal parses them the same whatever the
			// user's locale.
			wst2.Range["F2"].FormulaLocal = "=(B2/12)*1";
			wst2.Range["F3"].FormulaLocal = "=(B3/12)*1";
			wst2.Range["F4"].FormulaLocal = "=(B4/12)*1";
			wst2.Range["F5"].FormulaLocal = "=(B5/12)*1";
			wst2.Range["F6"].FormulaLocal = "=(B6/12)*1";
			wst2.Range["F7"].FormulaLocal = "=(B7/12)*1";
			wst2.Range["F8"].FormulaLocal = "=(B8/12)*1";
			wst2.Range["F9"].FormulaLocal = "=(B9/12)*1";
			wst2.Range["F10"].FormulaLocal = "=(B10/12)*1";
			wst2.Range["F11"].FormulaLocal = "=(B11/12)*1";
			wst2.Range["F12"].FormulaLocal = "=(B12/12)*1";
			// Column G applies the same scaling to the fixed amount in column D. For row 3,
			// 171.88/12 = 14.3233, displayed 14.32, and row 2 yields 0 because D2 is 0.
			wst2.Range["G2"].FormulaLocal = "=(D2/12)*1";
			wst2.Range["G3"].FormulaLocal = "=(D3/12)*1";
			wst2.Range["G4"].FormulaLocal = "=(D4/12)*1";
			wst2.Range["G5"].FormulaLocal = "=(D5/12)*1";
			wst2.Range["G6"].FormulaLocal = "=(D6/12)*1";
			wst2.Range["G7"].FormulaLocal = "=(D7/12)*1";
			wst2.Range["G8"].FormulaLocal = "=(D8/12)*1";
			wst2.Range["G9"].FormulaLocal = "=(D9/12)*1";
			wst2.Range["G10"].FormulaLocal = "=(D10/12)*1";
			wst2.Range["G11"].FormulaLocal = "=(D11/12)*1";
			wst2.Range["G12"].FormulaLocal = "=(D12/12)*1";
			wst2.Range["H2"].FormulaLocal = "=(B2/12)*2";
			wst2.Range["H3"].FormulaLocal = "=(B3/12)*2";
			wst2.Range["H4"].FormulaLocal = "=(B4/12)*2";
			wst2.Range["H5"].FormulaLocal = "=(B5/12)*2";
			wst2.Range["H6"].FormulaLocal = "=(B6/12)*2";
			wst2.Range["H7"].FormulaLocal = "=(B7/12)*2";
			wst2.Range["H8"].FormulaLocal = "=(B8/12)*2";
			wst2.Range["H9"].FormulaLocal = "=(B9/12)*2";
			wst2.Range["H10"].FormulaLocal = "=(B10/12)*2";
			wst2.Range["H11"].FormulaLocal = "=(B11/12)*2";
			wst2.Range["H12"].FormulaLocal = "=(B12/12)*2";
			wst2.Range["I2"].FormulaLocal = "=(D2/12)*2";
			wst2.Range["I3"].FormulaLocal = "=(D3/12)*2";
			wst2.Range["I4"].FormulaLocal = "=(D4/12)*2";
			wst2.Range["I5"].FormulaLocal = "=(D5/12)*2";
			wst2.Range["I6"].FormulaLocal = "=(D6/12)*2";
			wst2.Range["I7"].FormulaLocal = "=(D7/12)*2";
			wst2.Range["I8"].FormulaLocal = "=(D8/12)*2";
			wst2.Range["I9"].FormulaLocal = "=(D9/12)*2";
			wst2.Range["I10"].FormulaLocal = "=(D10/12)*2";
			wst2.Range["I11"].FormulaLocal = "=(D11/12)*2";
			wst2.Range["I12"].FormulaLocal = "=(D12/12)*2";
			wst2.Range["J2"].FormulaLocal = "=(B2/12)*3";
			wst2.Range["J3"].FormulaLocal = "=(B3/12)*3";
			wst2.Range["J4"].FormulaLocal = "=(B4/12)*3";
			wst2.Range["J5"].FormulaLocal = "=(B5/12)*3";
			wst2.Range["J6"].FormulaLocal = "=(B6/12)*3";
			wst2.Range["J7"].FormulaLocal = "=(B7/12)*3";
			wst2.Range["J8"].FormulaLocal = "=(B8/12)*3";
			wst2.Range["J9"].FormulaLocal = "=(B9/12)*3";
			wst2.Range["J10"].FormulaLocal = "=(B10/12)*3";
			wst2.Range["J11"].FormulaLocal = "=(B11/12)*3";
			wst2.Range["J12"].FormulaLocal = "=(B12/12)*3";
			wst2.Range["K2"].FormulaLocal = "=(D2/12)*3";
			wst2.Range["K3"].FormulaLocal = "=(D3/12)*3";
			wst2.Range["K4"].FormulaLocal = "=(D4/12)*3";
			wst2.Range["K5"].FormulaLocal = "=(D5/12)*3";
			wst2.Range["K6"].FormulaLocal = "=(D6/12)*3";
			wst2.Range["K7"].FormulaLocal = "=(D7/12)*3";
			wst2.Range["K8"].FormulaLocal = "=(D8/12)*3";
			wst2.Range["K9"].FormulaLocal = "=(D9/12)*3";
			wst2.Range["K10"].FormulaLocal = "=(D10/12)*3";
			wst2.Range["K11"].FormulaLocal = "=(D11/12)*3";
			wst2.Range["K12"].FormulaLocal = "=(D12/12)*3";
			// Multiplier 4 is applied to the lower limit here and to the fixed amount in M next.
			// For row 4, M4 = 4461.94/12*4 = 1487.3133, displayed 1,487.31.
			wst2.Range["L2"].FormulaLocal = "=(B2/12)*4";
			wst2.Range["L3"].FormulaLocal = "=(B3/12)*4";
			wst2.Range["L4"].FormulaLocal = "=(B4/12)*4";
			wst2.Range["L5"].FormulaLocal = "=(B5/12)*4";
			wst2.Range["L6"].FormulaLocal = "=(B6/12)*4";
			wst2.Range["L7"].FormulaLocal = "=(B7/12)*4";
			wst2.Range["L8"].FormulaLocal = "=(B8/12)*4";
			wst2.Range["L9"].FormulaLocal = "=(B9/12)*4";
			wst2.Range["L10"].FormulaLocal = "=(B10/12)*4";
			wst2.Range["L11"].FormulaLocal = "=(B11/12)*4";
			wst2.Range["L12"].FormulaLocal = "=(B12/12)*4";
			wst2.Range["M2"].FormulaLocal = "=(D2/12)*4";
			wst2.Range["M3"].FormulaLocal = "=(D3/12)*4";
			wst2.Range["M4"].FormulaLocal = "=(D4/12)*4";
			wst2.Range["M5"].FormulaLocal = "=(D5/12)*4";
			wst2.Range["M6"].FormulaLocal = "=(D6/12)*4";
			wst2.Range["M7"].FormulaLocal = "=(D7/12)*4";
			wst2.Range["M8"].FormulaLocal = "=(D8/12)*4";
			wst2.Range["M9"].FormulaLocal = "=(D9/12)*4";
			wst2.Range["M10"].FormulaLocal = "=(D10/12)*4";
			wst2.Range["M11"].FormulaLocal = "=(D11/12)*4";
			wst2.Range["M12"].FormulaLocal = "=(D12/12)*4";
			wst2.Range["N2"].FormulaLocal = "=(B2/12)*5";
			wst2.Range["N3"].FormulaLocal = "=(B3/12)*5";
			wst2.Range["N4"].FormulaLocal = "=(B4/12)*5";
			wst2.Range["N5"].FormulaLocal = "=(B5/12)*5";
			wst2.Range["N6"].FormulaLocal = "=(B6/12)*5";
			wst2.Range["N7"].FormulaLocal = "=(B7/12)*5";
			wst2.Range["N8"].FormulaLocal = "=(B8/12)*5";
			wst2.Range["N9"].FormulaLocal = "=(B9/12)*5";
			wst2.Range["N10"].FormulaLocal = "=(B10/12)*5";
			wst2.Range["N11"].FormulaLocal = "=(B11/12)*5";
			wst2.Range["N12"].FormulaLocal = "=(B12/12)*5";
			wst2.Range["O2"].FormulaLocal = "=(D2/12)*5";
			wst2.Range["O3"].FormulaLocal = "=(D3/12)*5";
			wst2.Range["O4"].FormulaLocal = "=(D4/12)*5";
			wst2.Range["O5"].FormulaLocal = "=(D5/12)*5";
			wst2.Range["O6"].FormulaLocal = "=(D6/12)*5";
			wst2.Range["O7"].FormulaLocal = "=(D7/12)*5";
			wst2.Range["O8"].FormulaLocal = "=(D8/12)*5";
			wst2.Range["O9"].FormulaLocal = "=(D9/12)*5";
			wst2.Range["O10"].FormulaLocal = "=(D10/12)*5";
			wst2.Range["O11"].FormulaLocal = "=(D11/12)*5";
			wst2.Range["O12"].FormulaLocal = "=(D12/12)*5";
			wst2.Range["P2"].FormulaLocal = "=(B2/12)*6";
			wst2.Range["P3"].FormulaLocal = "=(B3/12)*6";
			wst2.Range["P4"].FormulaLocal = "=(B4/12)*6";
			wst2.Range["P5"].FormulaLocal = "=(B5/12)*6";
			wst2.Range["P6"].FormulaLocal = "=(B6/12)*6";
			wst2.Range["P7"].FormulaLocal = "=(B7/12)*6";
			wst2.Range["P8"].FormulaLocal = "=(B8/12)*6";
			wst2.Range["P9"].FormulaLocal = "=(B9/12)*6";
			wst2.Range["P10"].FormulaLocal = "=(B10/12)*6";
			wst2.Range["P11"].FormulaLocal = "=(B11/12)*6";
			wst2.Range["P12"].FormulaLocal = "=(B12/12)*6";
			wst2.Range["Q2"].FormulaLocal = "=(D2/12)*6";
			wst2.Range["Q3"].FormulaLocal = "=(D3/12)*6";
			wst2.Range["Q4"].FormulaLocal = "=(D4/12)*6";
			wst2.Range["Q5"].FormulaLocal = "=(D5/12)*6";
			wst2.Range["Q6"].FormulaLocal = "=(D6/12)*6";
			wst2.Range["Q7"].FormulaLocal = "=(D7/12)*6";
			wst2.Range["Q8"].FormulaLocal = "=(D8/12)*6";
			wst2.Range["Q9"].FormulaLocal = "=(D9/12)*6";
			wst2.Range["Q10"].FormulaLocal = "=(D10/12)*6";
			wst2.Range["Q11"].FormulaLocal = "=(D11/12)*6";
			wst2.Range["Q12"].FormulaLocal = "=(D12/12)*6";
			wst2.Range["R2"].FormulaLocal = "=(B2/12)*7";
			wst2.Range["R3"].FormulaLocal = "=(B3/12)*7";
			wst2.Range["R4"].FormulaLocal = "=(B4/12)*7";
			wst2.Range["R5"].FormulaLocal = "=(B5/12)*7";
			wst2.Range["R6"].FormulaLocal = "=(B6/12)*7";
			wst2.Range["R7"].FormulaLocal = "=(B7/12)*7";
			wst2.Range["R8"].FormulaLocal = "=(B8/12)*7";
			wst2.Range["R9"].FormulaLocal = "=(B9/12)*7";
			wst2.Range["R10"].FormulaLocal = "=(B10/12)*7";
			wst2.Range["R11"].FormulaLocal = "=(B11/12)*7";
			wst2.Range["R12"].FormulaLocal = "=(B12/12)*7";
			wst2.Range["S2"].FormulaLocal = "=(D2/12)*7";
			wst2.Range["S3"].FormulaLocal = "=(D3/12)*7";
			wst2.Range["S4"].FormulaLocal = "=(D4/12)*7";
			wst2.Range["S5"].FormulaLocal = "=(D5/12)*7";
			wst2.Range["S6"].FormulaLocal = "=(D6/12)*7";
			wst2.Range["S7"].FormulaLocal = "=(D7/12)*7";
			wst2.Range["S8"].FormulaLocal = "=(D8/12)*7";
			wst2.Range["S9"].FormulaLocal = "=(D9/12)*7";
			wst2.Range["S10"].FormulaLocal = "=(D10/12)*7";
			wst2.Range["S11"].FormulaLocal = "=(D11/12)*7";
			wst2.Range["S12"].FormulaLocal = "=(D12/12)*7";
			wst2.Range["T2"].FormulaLocal = "=(B2/12)*8";
			wst2.Range["T3"].FormulaLocal = "=(B3/12)*8";
			wst2.Range["T4"].FormulaLocal = "=(B4/12)*8";
			wst2.Range["T5"].FormulaLocal = "=(B5/12)*8";
			wst2.Range["T6"].FormulaLocal = "=(B6/12)*8";
			wst2.Range["T7"].FormulaLocal = "=(B7/12)*8";
			wst2.Range["T8"].FormulaLocal = "=(B8/12)*8";
			wst2.Range["T9"].FormulaLocal = "=(B9/12)*8";
			wst2.Range["T10"].FormulaLocal = "=(B10/12)*8";
			wst2.Range["T11"].FormulaLocal = "=(B11/12)*8";
			wst2.Range["T12"].FormulaLocal = "=(B12/12)*8";
			wst2.Range["U2"].FormulaLocal = "=(D2/12)*8";
			wst2.Range["U3"].FormulaLocal = "=(D3/12)*8";
			wst2.Range["U4"].FormulaLocal = "=(D4/12)*8";
			wst2.Range["U5"].FormulaLocal = "=(D5/12)*8";
			wst2.Range["U6"].FormulaLocal = "=(D6/12)*8";
			wst2.Range["U7"].FormulaLocal = "=(D7/12)*8";
			wst2.Range["U8"].FormulaLocal = "=(D8/12)*8";
			wst2.Range["U9"].FormulaLocal = "=(D9/12)*8";
			wst2.Range["U10"].FormulaLocal = "=(D10/12)*8";
			wst2.Range["U11"].FormulaLocal = "=(D11/12)*8";
			wst2.Range["U12"].FormulaLocal = "=(D12/12)*8";
			wst2.Range["V2"].FormulaLocal = "=(B2/12)*9";
			wst2.Range["V3"].FormulaLocal = "=(B3/12)*9";
			wst2.Range["V4"].FormulaLocal = "=(B4/12)*9";
			wst2.Range["V5"].FormulaLocal = "=(B5/12)*9";
			wst2.Range["V6"].FormulaLocal = "=(B6/12)*9";
			wst2.Range["V7"].FormulaLocal = "=(B7/12)*9";
			wst2.Range["V8"].FormulaLocal = "=(B8/12)*9";
			wst2.Range["V9"].FormulaLocal = "=(B9/12)*9";
			wst2.Range["V10"].FormulaLocal = "=(B10/12)*9";
			wst2.Range["V11"].FormulaLocal = "=(B11/12)*9";
			wst2.Range["V12"].FormulaLocal = "=(B12/12)*9";
			wst2.Range["W2"].FormulaLocal = "=(D2/12)*9";
			wst2.Range["W3"].FormulaLocal = "=(D3/12)*9";
			wst2.Range["W4"].FormulaLocal = "=(D4/12)*9";
			wst2.Range["W5"].FormulaLocal = "=(D5/12)*9";
			wst2.Range["W6"].FormulaLocal = "=(D6/12)*9";
			wst2.Range["W7"].FormulaLocal = "=(D7/12)*9";
			wst2.Range["W8"].FormulaLocal = "=(D8/12)*9";
			wst2.Range["W9"].FormulaLocal = "=(D9/12)*9";
			wst2.Range["W10"].FormulaLocal = "=(D10/12)*9";
			wst2.Range["W11"].FormulaLocal = "=(D11/12)*9";
			wst2.Range["W12"].FormulaLocal = "=(D12/12)*9";
			// Multiplier 10 is applied in the X:Y pair. For row 3, X3 = 8952.5/12*10 = 74604.1667,
			// displayed 74,604.17.
			wst2.Range["X2"].FormulaLocal = "=(B2/12)*10";
			wst2.Range["X3"].FormulaLocal = "=(B3/12)*10";
			wst2.Range["X4"].FormulaLocal = "=(B4/12)*10";
			wst2.Range["X5"].FormulaLocal = "=(B5/12)*10";
			wst2.Range["X6"].FormulaLocal = "=(B6/12)*10";
			wst2.Range["X7"].FormulaLocal = "=(B7/12)*10";
			wst2.Range["X8"].FormulaLocal = "=(B8/12)*10";
			wst2.Range["X9"].FormulaLocal = "=(B9/12)*10";
			wst2.Range["X10"].FormulaLocal = "=(B10/12)*10";
			wst2.Range["X11"].FormulaLocal = "=(B11/12)*10";
			wst2.Range["X12"].FormulaLocal = "=(B12/12)*10";
			wst2.Range["Y2"].FormulaLocal = "=(D2/12)*10";
			wst2.Range["Y3"].FormulaLocal = "=(D3/12)*10";
			wst2.Range["Y4"].FormulaLocal = "=(D4/12)*10";
			wst2.Range["Y5"].FormulaLocal = "=(D5/12)*10";
			wst2.Range["Y6"].FormulaLocal = "=(D6/12)*10";
			wst2.Range["Y7"].FormulaLocal = "=(D7/12)*10";
			wst2.Range["Y8"].FormulaLocal = "=(D8/12)*10";
			wst2.Range["Y9"].FormulaLocal = "=(D9/12)*10";
			wst2.Range["Y10"].FormulaLocal = "=(D10/12)*10";
			wst2.Range["Y11"].FormulaLocal = "=(D11/12)*10";
			wst2.Range["Y12"].FormulaLocal = "=(D12/12)*10";
			// Multiplier 11 is the last one written as a scaled formula. For row 3, Z3 =
			// 8952.5/12*11 = 8206.4583, displayed 8,206.46.
			wst2.Range["Z2"].FormulaLocal = "=(B2/12)*11";
			wst2.Range["Z3"].FormulaLocal = "=(B3/12)*11";
			wst2.Range["Z4"].FormulaLocal = "=(B4/12)*11";
			wst2.Range["Z5"].FormulaLocal = "=(B5/12)*11";
			wst2.Range["Z6"].FormulaLocal = "=(B6/12)*11";
			wst2.Range["Z7"].FormulaLocal = "=(B7/12)*11";
			wst2.Range["Z8"].FormulaLocal = "=(B8/12)*11";
			wst2.Range["Z9"].FormulaLocal = "=(B9/12)*11";
			wst2.Range["Z10"].FormulaLocal = "=(B10/12)*11";
			wst2.Range["Z11"].FormulaLocal = "=(B11/12)*11";
			wst2.Range["Z12"].FormulaLocal = "=(B12/12)*11";
			// Fixed amounts are scaled by 11 twelfths here. For row 12, AA12 = 1414947.85/12*11 =
			// 1297035.529, displayed 1,297,035.53.
			wst2.Range["AA2"].FormulaLocal = "=(D2/12)*11";
			wst2.Range["AA3"].FormulaLocal = "=(D3/12)*11";
			wst2.Range["AA4"].FormulaLocal = "=(D4/12)*11";
			wst2.Range["AA5"].FormulaLocal = "=(D5/12)*11";
			wst2.Range["AA6"].FormulaLocal = "=(D6/12)*11";
			wst2.Range["AA7"].FormulaLocal = "=(D7/12)*11";
			wst2.Range["AA8"].FormulaLocal = "=(D8/12)*11";
			wst2.Range["AA9"].FormulaLocal = "=(D9/12)*11";
			wst2.Range["AA10"].FormulaLocal = "=(D10/12)*11";
			wst2.Range["AA11"].FormulaLocal = "=(D11/12)*11";
			wst2.Range["AA12"].FormulaLocal = "=(D12/12)*11";
			// The twelfth pair references B directly instead of dividing by 12 and multiplying by
			// 12. The result equals the annual value in column B and avoids any rounding that the
			// division and multiplication could introduce.
			wst2.Range["AB2"].FormulaLocal = "=(B2)";
			wst2.Range["AB3"].FormulaLocal = "=(B3)";
			wst2.Range["AB4"].FormulaLocal = "=(B4)";
			wst2.Range["AB5"].FormulaLocal = "=(B5)";
			wst2.Range["AB6"].FormulaLocal = "=(B6)";
			wst2.Range["AB7"].FormulaLocal = "=(B7)";
			wst2.Range["AB8"].FormulaLocal = "=(B8)";
			wst2.Range["AB9"].FormulaLocal = "=(B9)";
			wst2.Range["AB10"].FormulaLocal = "=(B10)";
			wst2.Range["AB11"].FormulaLocal = "=(B11)";
			wst2.Range["AB12"].FormulaLocal = "=(B12)";
			// Likewise, column AC mirrors the fixed amount in column D unchanged. For example,
			// AC12 always shows the same value as D12, 1,414,947.85.
			wst2.Range["AC2"].FormulaLocal = "=(D2)";
			wst2.Range["AC3"].FormulaLocal = "=(D3)";
			wst2.Range["AC4"].FormulaLocal = "=(D4)";
			wst2.Range["AC5"].FormulaLocal = "=(D5)";
			wst2.Range["AC6"].FormulaLocal = "=(D6)";
			wst2.Range["AC7"].FormulaLocal = "=(D7)";
			wst2.Range["AC8"].FormulaLocal = "=(D8)";
			wst2.Range["AC9"].FormulaLocal = "=(D9)";
			wst2.Range["AC10"].FormulaLocal = "=(D10)";
			wst2.Range["AC11"].FormulaLocal = "=(D11)";
			wst2.Range["AC12"].FormulaLocal = "=(D12)";
			// Covers both the constants and the formulas in all 11 data rows. Excel applies
			// FormulaHidden only while the sheet is protected, and this method does not protect
			// it, so until protection is turned on elsewhere the formulas stay visible in the
			// formula bar.
			wst2.Range["A2:AC12"].FormulaHidden = true;
		}
		/// <summary>
		/// The constructor takes no arguments and sets nothing, so the class can be created freely
		/// just to call CargaT2.
		/// </summary>
		public Aux16()
		{
		}
	}
}
