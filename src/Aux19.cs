/*
 * Builds the "T5" worksheet as an eleven-row table. Each row is a range with a lower limit, an
 * upper limit, a fixed amount and a percentage, followed by twelve pairs of formula columns. Pair
 * n holds the row's lower limit and fixed amount scaled by n/12, for n from 1 to 12. CargaT5
 * writes every header, constant, format and formula on each call and keeps no state, so calling it
 * again rewrites the same cells. The scaled columns are live worksheet formulas over columns B and
 * D, so editing a limit or fixed amount in the sheet later updates its pairs without rerunning the
 * code.
 */
namespace RENRALIN
{
    using Excel = global::Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.CSharp.RuntimeBinder;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Deployment.Application;
    using Office = global::Microsoft.Office.Core;
    
    /// <summary>
    /// Has a single method and no fields. Nothing is shared between calls; each call gets the sheet
    /// again through Globals.
    /// </summary>
    class Aux19
    {
        /// <summary>
        /// Fills rows 1 to 12 and columns A to AC of the "T5" sheet. It uses one call per cell and
        /// returns nothing. The sheet must already exist; this method never creates it. The cells
        /// are written in this order: formats, headers, row numbers, the constant columns B to E,
        /// then the formula columns F to AC. Because Excel recalculates the formulas whenever B or
        /// D change, the order of the value and formula blocks does not affect the final results.
        /// </summary>
        public void CargaT5()
        {
            // The sheet is found by name through Application.Sheets, which Excel resolves against
            // the active workbook. The indexer returns an object that is converted to Worksheet at
            // run time. If no sheet has that name, or if it is a chart sheet, the call throws
            // before any cell is touched.
            Excel.Worksheet worksheet = Globals.ThisWorkbook.Application.Sheets["T5"];
            // Sets a thousands separator and two decimals for the whole data block. With this
            // pattern a zero displays as ".00" because "#" prints no leading digit. For example,
            // D2 = 0 shows as ".00", and 148.51 shows as "148.51". Column E gets a separate format
            // further down, which replaces this one for E2:E12.
            worksheet.Range["B2:AC12", Type.Missing].NumberFormat = "#,###.00";
            // The width is set for the entire columns B to AC, not only rows 1 to 12. Column A
            // keeps its existing width.
            worksheet.Range["B:AC", Type.Missing].ColumnWidth = 14;
            // Styles only the header row. The alignment, gray fill and white font apply from A1 to
            // AC1, the same span as the data columns.
            worksheet.Range["A1:AC1", Type.Missing].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            worksheet.Range["A1:AC1", Type.Missing].Interior.Color = Excel.XlRgbColor.rgbGray;
            worksheet.Range["A1:AC1", Type.Missing].Font.Color = Excel.XlRgbColor.rgbWhite;
            // The corner cell holds a label for the whole table rather than a column name.
            worksheet.Range["A1", Type.Missing].Value = "2022";
            // Columns B to E are the four base columns. All of the later formulas read from B
            // (lower limit) and D (fixed amount). C and E are never referenced by any formula
            // written here.
            worksheet.Range["B1", Type.Missing].Value = "LIMITE INF";
            worksheet.Range["C1", Type.Missing].Value = "LIMITE SUP";
            worksheet.Range["D1", Type.Missing].Value = "CUOTA FIJA";
            worksheet.Range["E1", Type.Missing].Value = "% EXCEDENTE";
            // From F onward the headers come in pairs: "LIMITE INFn" over a scaled copy of B and
            // "CUOTA FIJAn" over a scaled copy of D, for n = 1 to 12. F/G is n = 1 and AB/AC is n
            // = 12. Each header's number must match the multiplier in the formulas below it.
            worksheet.Range["F1", Type.Missing].Value = "LIMITE INF1";
            worksheet.Range["G1", Type.Missing].Value = "CUOTA FIJA1";
            worksheet.Range["H1", Type.Missing].Value = "LIMITE INF2";
            worksheet.Range["I1", Type.Missing].Value = "CUOTA FIJA2";
            worksheet.Range["J1", Type.Missing].Value = "LIMITE INF3";
            worksheet.Range["K1", Type.Missing].Value = "CUOTA FIJA3";
            worksheet.Range["L1", Type.Missing].Value = "LIMITE INF4";
            worksheet.Range["M1", Type.Missing].Value = "CUOTA FIJA4";
            worksheet.Range["N1", Type.Missing].Value = "LIMITE INF5";
            worksheet.Range["O1", Type.Missing].Value = "CUOTA FIJA5";
            worksheet.Range["P1", Type.Missing].Value = "LIMITE INF6";
            worksheet.Range["Q1", Type.Missing].Value = "CUOTA FIJA6";
            worksheet.Range["R1", Type.Missing].Value = "LIMITE INF7";
            worksheet.Range["S1", Type.Missing].Value = "CUOTA FIJA7";
            worksheet.Range["T1", Type.Missing].Value = "LIMITE INF8";
            worksheet.Range["U1", Type.Missing].Value = "CUOTA FIJA8";
            worksheet.Range["V1", Type.Missing].Value = "LIMITE INF9";
            worksheet.Range["W1", Type.Missing].Value = "CUOTA FIJA9";
            worksheet.Range["X1", Type.Missing].Value = "LIMITE INF10";
            worksheet.Range["Y1", Type.Missing].Value = "CUOTA FIJA10";
            worksheet.Range["Z1", Type.Missing].Value = "LIMITE INF11";
            worksheet.Range["AA1", Type.Missing].Value = "CUOTA FIJA11";
            worksheet.Range["AB1", Type.Missing].Value = "LIMITE INF12";
            worksheet.Range["AC1", Type.Missing].Value = "CUOTA FIJA12";
            // Column A numbers the eleven data rows from 1 to 11. Sheet rows 2 to 12 map to these
            // indexes, so row index k sits on sheet row k + 1.
            worksheet.Range["A2", Type.Missing].Value = 1;
            worksheet.Range["A3", Type.Missing].Value = 2;
            worksheet.Range["A4", Type.Missing].Value = 3;
            worksheet.Range["A5", Type.Missing].Value = 4;
            worksheet.Range["A6", Type.Missing].Value = 5;
            worksheet.Range["A7", Type.Missing].Value = 6;
            worksheet.Range["A8", Type.Missing].Value = 7;
            worksheet.Range["A9", Type.Missing].Value = 8;
            worksheet.Range["A10", Type.Missing].Value = 9;
            worksheet.Range["A11", Type.Missing].Value = 10;
            worksheet.Range["A12", Type.Missing].Value = 11;
            // Each lower limit is one cent above the previous row's upper limit. For example, B3 =
            // 7,735.01 follows C2 = 7,735.00, and B4 = 65,651.08 follows C3 = 65,651.07. This
            // keeps the ranges contiguous with no overlap. Changing one boundary therefore means
            // changing both the C cell of one row and the B cell of the next.
            worksheet.Range["B2", Type.Missing].Value = 0.01;
            worksheet.Range["B3", Type.Missing].Value = 7735.01;
            worksheet.Range["B4", Type.Missing].Value = 65651.08;
            worksheet.Range["B5", Type.Missing].Value = 115375.91;
            worksheet.Range["B6", Type.Missing].Value = 134119.42;
            worksheet.Range["B7", Type.Missing].Value = 160577.66;
            worksheet.Range["B8", Type.Missing].Value = 323862.01;
            worksheet.Range["B9", Type.Missing].Value = 510451.01;
            worksheet.Range["B10", Type.Missing].Value = 974535.04;
            worksheet.Range["B11", Type.Missing].Value = 1299380.05;
            worksheet.Range["B12", Type.Missing].Value = 3898140.13;
            worksheet.Range["B2:B12", Type.Missing].NumberFormat = "#,###.00";
            // Upper limits, one per row. The last row ends at 12,000,000.00, and no row covers
            // amounts above that value.
            worksheet.Range["C2", Type.Missing].Value = 7735.00;
            worksheet.Range["C3", Type.Missing].Value = 65651.07;
            worksheet.Range["C4", Type.Missing].Value = 115375.90;
            worksheet.Range["C5", Type.Missing].Value = 134119.41;
            worksheet.Range["C6", Type.Missing].Value = 160577.65;
            worksheet.Range["C7", Type.Missing].Value = 323862.00;
            worksheet.Range["C8", Type.Missing].Value = 510451.00;
            worksheet.Range["C9", Type.Missing].Value = 974535.03;
            worksheet.Range["C10", Type.Missing].Value = 1299380.04;
            worksheet.Range["C11", Type.Missing].Value = 3898140.12;
            worksheet.Range["C12", Type.Missing].Value = 12000000.00;
            worksheet.Range["C2:C12", Type.Missing].NumberFormat = "#,###.00";
            // Fixed amounts. The first row's fixed amount is zero. The first rows of the shown
            // values match the previous row's fixed amount plus that row's percentage applied to
            // its span. For example, D3 = 148.51 ≈ (7,735.00 − 0.01) × 1.92%, D4 = 148.51 +
            // (65,651.07 − 7,735.01) × 6.40% ≈ 3,855.14, and D5 = 3,855.14 + (115,375.90 −
            // 65,651.08) × 10.88% ≈ 9,265.20. Editing a limit or a rate therefore shifts the fixed
            // amounts of the rows after it.
            worksheet.Range["D2", Type.Missing].Value = 0;
            worksheet.Range["D3", Type.Missing].Value = 148.51;
            worksheet.Range["D4", Type.Missing].Value = 3855.14;
            worksheet.Range["D5", Type.Missing].Value = 9265.20;
            worksheet.Range["D6", Type.Missing].Value = 12264.16;
            worksheet.Range["D7", Type.Missing].Value = 17005.47;
            worksheet.Range["D8", Type.Missing].Value = 51883.01;
            worksheet.Range["D9", Type.Missing].Value = 95768.74;
            worksheet.Range["D10", Type.Missing].Value = 234993.95;
            worksheet.Range["D11", Type.Missing].Value = 338944.34;
            worksheet.Range["D12", Type.Missing].Value = 1222522.76;
            worksheet.Range["D2:D12", Type.Missing].NumberFormat = "#,###.00";
            // The percentages are stored as plain numbers, not fractions: 1.92 here means 1.92,
            // not 0.0192. Any formula that uses column E has to divide by 100.
            worksheet.Range["E2", Type.Missing].Value = 1.92;
            worksheet.Range["E3", Type.Missing].Value = 6.40;
            worksheet.Range["E4", Type.Missing].Value = 10.88;
            worksheet.Range["E5", Type.Missing].Value = 16.00;
            worksheet.Range["E6", Type.Missing].Value = 17.92;
            worksheet.Range["E7", Type.Missing].Value = 21.36;
            worksheet.Range["E8", Type.Missing].Value = 23.52;
            worksheet.Range["E9", Type.Missing].Value = 30.00;
            worksheet.Range["E10", Type.Missing].Value = 32.00;
            worksheet.Range["E11", Type.Missing].Value = 34.00;
            worksheet.Range["E12", Type.Missing].Value = 35.00;
            // Replaces the block format for column E: no thousands separator, two decimals, and no
            // percent sign. For example, 35 shows as "35.00" and 1.92 as "1.92".
            worksheet.Range["E2:E12", Type.Missing].NumberFormat = "###.00";
            // FormulaLocal parses the text in the user's Excel locale. These formulas contain only
            // cell references, parentheses, "/", "*" and whole numbers, with no decimal point or
            // argument separator, so they read the same under comma and semicolon locales. Column
            // F is one twelfth of the lower limit. For example, F3 = 7,735.01 / 12 ≈ 644.58.
            worksheet.Range["F2", Type.Missing].FormulaLocal = "=(B2/12)*1";
            worksheet.Range["F3", Type.Missing].FormulaLocal = "=(B3/12)*1";
            worksheet.Range["F4", Type.Missing].FormulaLocal = "=(B4/12)*1";
            worksheet.Range["F5", Type.Missing].FormulaLocal = "=(B5/12)*1";
            worksheet.Range["F6", Type.Missing].FormulaLocal = "=(B6/12)*1";
            worksheet.Range["F7", Type.Missing].FormulaLocal = "=(B7/12)*1";
            worksheet.Range["F8", Type.Missing].FormulaLocal = "=(B8/12)*1";
            worksheet.Range["F9", Type.Missing].FormulaLocal = "=(B9/12)*1";
            worksheet.Range["F10", Type.Missing].FormulaLocal = "=(B10/12)*1";
            worksheet.Range["F11", Type.Missing].FormulaLocal = "=(B11/12)*1";
            worksheet.Range["F12", Type.Missing].FormulaLocal = "=(B12/12)*1";
            // Column G is one twelfth of the fixed amount in the same row. For example, G3 =
            // 148.51 / 12 ≈ 12.38, and G2 is 0 because D2 is 0.
            worksheet.Range["G2", Type.Missing].FormulaLocal = "=(D2/12)*1";
            worksheet.Range["G3", Type.Missing].FormulaLocal = "=(D3/12)*1";
            worksheet.Range["G4", Type.Missing].FormulaLocal = "=(D4/12)*1";
            worksheet.Range["G5", Type.Missing].FormulaLocal = "=(D5/12)*1";
            worksheet.Range["G6", Type.Missing].FormulaLocal = "=(D6/12)*1";
            worksheet.Range["G7", Type.Missing].FormulaLocal = "=(D7/12)*1";
            worksheet.Range["G8", Type.Missing].FormulaLocal = "=(D8/12)*1";
            worksheet.Range["G9", Type.Missing].FormulaLocal = "=(D9/12)*1";
            worksheet.Range["G10", Type.Missing].FormulaLocal = "=(D10/12)*1";
            worksheet.Range["G11", Type.Missing].FormulaLocal = "=(D11/12)*1";
            worksheet.Range["G12", Type.Missing].FormulaLocal = "=(D12/12)*1";
            // Column H is two twelfths of the lower limit. For example, H3 = 7,735.01 / 12 × 2 ≈
            // 1,289.17. The references are relative by row only as text: each cell names its own
            // row explicitly.
            worksheet.Range["H2", Type.Missing].FormulaLocal = "=(B2/12)*2";
            worksheet.Range["H3", Type.Missing].FormulaLocal = "=(B3/12)*2";
            worksheet.Range["H4", Type.Missing].FormulaLocal = "=(B4/12)*2";
            worksheet.Range["H5", Type.Missing].FormulaLocal = "=(B5/12)*2";
            worksheet.Range["H6", Type.Missing].FormulaLocal = "=(B6/12)*2";
            worksheet.Range["H7", Type.Missing].FormulaLocal = "=(B7/12)*2";
            worksheet.Range["H8", Type.Missing].FormulaLocal = "=(B8/12)*2";
            worksheet.Range["H9", Type.Missing].FormulaLocal = "=(B9/12)*2";
            worksheet.Range["H10", Type.Missing].FormulaLocal = "=(B10/12)*2";
            worksheet.Range["H11", Type.Missing].FormulaLocal = "=(B11/12)*2";
            worksheet.Range["H12", Type.Missing].FormulaLocal = "=(B12/12)*2";
            worksheet.Range["I2", Type.Missing].FormulaLocal = "=(D2/12)*2";
            worksheet.Range["I3", Type.Missing].FormulaLocal = "=(D3/12)*2";
            worksheet.Range["I4", Type.Missing].FormulaLocal = "=(D4/12)*2";
            worksheet.Range["I5", Type.Missing].FormulaLocal = "=(D5/12)*2";
            worksheet.Range["I6", Type.Missing].FormulaLocal = "=(D6/12)*2";
            worksheet.Range["I7", Type.Missing].FormulaLocal = "=(D7/12)*2";
            worksheet.Range["I8", Type.Missing].FormulaLocal = "=(D8/12)*2";
            worksheet.Range["I9", Type.Missing].FormulaLocal = "=(D9/12)*2";
            worksheet.Range["I10", Type.Missing].FormulaLocal = "=(D10/12)*2";
            worksheet.Range["I11", Type.Missing].FormulaLocal = "=(D11/12)*2";
            worksheet.Range["I12", Type.Missing].FormulaLocal = "=(D12/12)*2";
            // Column J is three twelfths, that is a quarter, of the lower limit. For example, J4 =
            // 65,651.08 / 12 × 3 = 16,412.77.
            worksheet.Range["J2", Type.Missing].FormulaLocal = "=(B2/12)*3";
            worksheet.Range["J3", Type.Missing].FormulaLocal = "=(B3/12)*3";
            worksheet.Range["J4", Type.Missing].FormulaLocal = "=(B4/12)*3";
            worksheet.Range["J5", Type.Missing].FormulaLocal = "=(B5/12)*3";
            worksheet.Range["J6", Type.Missing].FormulaLocal = "=(B6/12)*3";
            worksheet.Range["J7", Type.Missing].FormulaLocal = "=(B7/12)*3";
            worksheet.Range["J8", Type.Missing].FormulaLocal = "=(B8/12)*3";
            worksheet.Range["J9", Type.Missing].FormulaLocal = "=(B9/12)*3";
            worksheet.Range["J10", Type.Missing].FormulaLocal = "=(B10/12)*3";
            worksheet.Range["J11", Type.Missing].FormulaLocal = "=(B11/12)*3";
            worksheet.Range["J12", Type.Missing].FormulaLocal = "=(B12/12)*3";
            // Column K is three twelfths of the fixed amount. For example, K5 = 9,265.20 / 12 × 3
            // = 2,316.30.
            worksheet.Range["K2", Type.Missing].FormulaLocal = "=(D2/12)*3";
            worksheet.Range["K3", Type.Missing].FormulaLocal = "=(D3/12)*3";
            worksheet.Range["K4", Type.Missing].FormulaLocal = "=(D4/12)*3";
            worksheet.Range["K5", Type.Missing].FormulaLocal = "=(D5/12)*3";
            worksheet.Range["K6", Type.Missing].FormulaLocal = "=(D6/12)*3";
            worksheet.Range["K7", Type.Missing].FormulaLocal = "=(D7/12)*3";
            worksheet.Range["K8", Type.Missing].FormulaLocal = "=(D8/12)*3";
            worksheet.Range["K9", Type.Missing].FormulaLocal = "=(D9/12)*3";
            worksheet.Range["K10", Type.Missing].FormulaLocal = "=(D10/12)*3";
            worksheet.Range["K11", Type.Missing].FormulaLocal = "=(D11/12)*3";
            worksheet.Range["K12", Type.Missing].FormulaLocal = "=(D12/12)*3";
            // Column L is four twelfths, a third, of the lower limit. For example, L5 = 115,375.91
            // / 12 × 4 ≈ 38,458.64.
            worksheet.Range["L2", Type.Missing].FormulaLocal = "=(B2/12)*4";
            worksheet.Range["L3", Type.Missing].FormulaLocal = "=(B3/12)*4";
            worksheet.Range["L4", Type.Missing].FormulaLocal = "=(B4/12)*4";
            worksheet.Range["L5", Type.Missing].FormulaLocal = "=(B5/12)*4";
            worksheet.Range["L6", Type.Missing].FormulaLocal = "=(B6/12)*4";
            worksheet.Range["L7", Type.Missing].FormulaLocal = "=(B7/12)*4";
            worksheet.Range["L8", Type.Missing].FormulaLocal = "=(B8/12)*4";
            worksheet.Range["L9", Type.Missing].FormulaLocal = "=(B9/12)*4";
            worksheet.Range["L10", Type.Missing].FormulaLocal = "=(B10/12)*4";
            worksheet.Range["L11", Type.Missing].FormulaLocal = "=(B11/12)*4";
            worksheet.Range["L12", Type.Missing].FormulaLocal = "=(B12/12)*4";
            // Column M is four twelfths of the fixed amount. For example, M6 = 12,264.16 / 12 × 4
            // ≈ 4,088.05.
            worksheet.Range["M2", Type.Missing].FormulaLocal = "=(D2/12)*4";
            worksheet.Range["M3", Type.Missing].FormulaLocal = "=(D3/12)*4";
            worksheet.Range["M4", Type.Missing].FormulaLocal = "=(D4/12)*4";
            worksheet.Range["M5", Type.Missing].FormulaLocal = "=(D5/12)*4";
            worksheet.Range["M6", Type.Missing].FormulaLocal = "=(D6/12)*4";
            worksheet.Range["M7", Type.Missing].FormulaLocal = "=(D7/12)*4";
            worksheet.Range["M8", Type.Missing].FormulaLocal = "=(D8/12)*4";
            worksheet.Range["M9", Type.Missing].FormulaLocal = "=(D9/12)*4";
            worksheet.Range["M10", Type.Missing].FormulaLocal = "=(D10/12)*4";
            worksheet.Range["M11", Type.Missing].FormulaLocal = "=(D11/12)*4";
            worksheet.Range["M12", Type.Missing].FormulaLocal = "=(D12/12)*4";
            // Column N is five twelfths of the lower limit. In the first row, N2 = 0.01 / 12 × 5 ≈
            // 0.004, which the two-decimal format displays as ".00" even though the stored value
            // is not zero.
            worksheet.Range["N2", Type.Missing].FormulaLocal = "=(B2/12)*5";
            worksheet.Range["N3", Type.Missing].FormulaLocal = "=(B3/12)*5";
            worksheet.Range["N4", Type.Missing].FormulaLocal = "=(B4/12)*5";
            worksheet.Range["N5", Type.Missing].FormulaLocal = "=(B5/12)*5";
            worksheet.Range["N6", Type.Missing].FormulaLocal = "=(B6/12)*5";
            worksheet.Range["N7", Type.Missing].FormulaLocal = "=(B7/12)*5";
            worksheet.Range["N8", Type.Missing].FormulaLocal = "=(B8/12)*5";
            worksheet.Range["N9", Type.Missing].FormulaLocal = "=(B9/12)*5";
            worksheet.Range["N10", Type.Missing].FormulaLocal = "=(B10/12)*5";
            worksheet.Range["N11", Type.Missing].FormulaLocal = "=(B11/12)*5";
            worksheet.Range["N12", Type.Missing].FormulaLocal = "=(B12/12)*5";
            // Column O is five twelfths of the fixed amount. In the first row it is 0 because D2
            // is 0.
            worksheet.Range["O2", Type.Missing].FormulaLocal = "=(D2/12)*5";
            worksheet.Range["O3", Type.Missing].FormulaLocal = "=(D3/12)*5";
            worksheet.Range["O4", Type.Missing].FormulaLocal = "=(D4/12)*5";
            worksheet.Range["O5", Type.Missing].FormulaLocal = "=(D5/12)*5";
            worksheet.Range["O6", Type.Missing].FormulaLocal = "=(D6/12)*5";
            worksheet.Range["O7", Type.Missing].FormulaLocal = "=(D7/12)*5";
            worksheet.Range["O8", Type.Missing].FormulaLocal = "=(D8/12)*5";
            worksheet.Range["O9", Type.Missing].FormulaLocal = "=(D9/12)*5";
            worksheet.Range["O10", Type.Missing].FormulaLocal = "=(D10/12)*5";
            worksheet.Range["O11", Type.Missing].FormulaLocal = "=(D11/12)*5";
            worksheet.Range["O12", Type.Missing].FormulaLocal = "=(D12/12)*5";
            // Column P is six twelfths, a half, of the lower limit. For example, P6 = 134,119.42 /
            // 2 = 67,059.71.
            worksheet.Range["P2", Type.Missing].FormulaLocal = "=(B2/12)*6";
            worksheet.Range["P3", Type.Missing].FormulaLocal = "=(B3/12)*6";
            worksheet.Range["P4", Type.Missing].FormulaLocal = "=(B4/12)*6";
            worksheet.Range["P5", Type.Missing].FormulaLocal = "=(B5/12)*6";
            worksheet.Range["P6", Type.Missing].FormulaLocal = "=(B6/12)*6";
            worksheet.Range["P7", Type.Missing].FormulaLocal = "=(B7/12)*6";
            worksheet.Range["P8", Type.Missing].FormulaLocal = "=(B8/12)*6";
            worksheet.Range["P9", Type.Missing].FormulaLocal = "=(B9/12)*6";
            worksheet.Range["P10", Type.Missing].FormulaLocal = "=(B10/12)*6";
            worksheet.Range["P11", Type.Missing].FormulaLocal = "=(B11/12)*6";
            worksheet.Range["P12", Type.Missing].FormulaLocal = "=(B12/12)*6";
            // Column Q is six twelfths of the fixed amount. For example, Q9 = 95,768.74 / 2 =
            // 47,884.37.
            worksheet.Range["Q2", Type.Missing].FormulaLocal = "=(D2/12)*6";
            worksheet.Range["Q3", Type.Missing].FormulaLocal = "=(D3/12)*6";
            worksheet.Range["Q4", Type.Missing].FormulaLocal = "=(D4/12)*6";
            worksheet.Range["Q5", Type.Missing].FormulaLocal = "=(D5/12)*6";
            worksheet.Range["Q6", Type.Missing].FormulaLocal = "=(D6/12)*6";
            worksheet.Range["Q7", Type.Missing].FormulaLocal = "=(D7/12)*6";
            worksheet.Range["Q8", Type.Missing].FormulaLocal = "=(D8/12)*6";
            worksheet.Range["Q9", Type.Missing].FormulaLocal = "=(D9/12)*6";
            worksheet.Range["Q10", Type.Missing].FormulaLocal = "=(D10/12)*6";
            worksheet.Range["Q11", Type.Missing].FormulaLocal = "=(D11/12)*6";
            worksheet.Range["Q12", Type.Missing].FormulaLocal = "=(D12/12)*6";
            // Column R is seven twelfths of the lower limit. For example, R3 = 7,735.01 / 12 × 7 ≈
            // 4,512.09.
            worksheet.Range["R2", Type.Missing].FormulaLocal = "=(B2/12)*7";
            worksheet.Range["R3", Type.Missing].FormulaLocal = "=(B3/12)*7";
            worksheet.Range["R4", Type.Missing].FormulaLocal = "=(B4/12)*7";
            worksheet.Range["R5", Type.Missing].FormulaLocal = "=(B5/12)*7";
            worksheet.Range["R6", Type.Missing].FormulaLocal = "=(B6/12)*7";
            worksheet.Range["R7", Type.Missing].FormulaLocal = "=(B7/12)*7";
            worksheet.Range["R8", Type.Missing].FormulaLocal = "=(B8/12)*7";
            worksheet.Range["R9", Type.Missing].FormulaLocal = "=(B9/12)*7";
            worksheet.Range["R10", Type.Missing].FormulaLocal = "=(B10/12)*7";
            worksheet.Range["R11", Type.Missing].FormulaLocal = "=(B11/12)*7";
            worksheet.Range["R12", Type.Missing].FormulaLocal = "=(B12/12)*7";
            // Column S is seven twelfths of the fixed amount, following the same row-by-row
            // pattern as the other D-based columns.
            worksheet.Range["S2", Type.Missing].FormulaLocal = "=(D2/12)*7";
            worksheet.Range["S3", Type.Missing].FormulaLocal = "=(D3/12)*7";
            worksheet.Range["S4", Type.Missing].FormulaLocal = "=(D4/12)*7";
            worksheet.Range["S5", Type.Missing].FormulaLocal = "=(D5/12)*7";
            worksheet.Range["S6", Type.Missing].FormulaLocal = "=(D6/12)*7";
            worksheet.Range["S7", Type.Missing].FormulaLocal = "=(D7/12)*7";
            worksheet.Range["S8", Type.Missing].FormulaLocal = "=(D8/12)*7";
            worksheet.Range["S9", Type.Missing].FormulaLocal = "=(D9/12)*7";
            worksheet.Range["S10", Type.Missing].FormulaLocal = "=(D10/12)*7";
            worksheet.Range["S11", Type.Missing].FormulaLocal = "=(D11/12)*7";
            worksheet.Range["S12", Type.Missing].FormulaLocal = "=(D12/12)*7";
            // Column T is eight twelfths, two thirds, of the lower limit. For example, T4 =
            // 65,651.08 / 12 × 8 ≈ 43,767.39.
            worksheet.Range["T2", Type.Missing].FormulaLocal = "=(B2/12)*8";
            worksheet.Range["T3", Type.Missing].FormulaLocal = "=(B3/12)*8";
            worksheet.Range["T4", Type.Missing].FormulaLocal = "=(B4/12)*8";
            worksheet.Range["T5", Type.Missing].FormulaLocal = "=(B5/12)*8";
            worksheet.Range["T6", Type.Missing].FormulaLocal = "=(B6/12)*8";
            worksheet.Range["T7", Type.Missing].FormulaLocal = "=(B7/12)*8";
            worksheet.Range["T8", Type.Missing].FormulaLocal = "=(B8/12)*8";
            worksheet.Range["T9", Type.Missing].FormulaLocal = "=(B9/12)*8";
            worksheet.Range["T10", Type.Missing].FormulaLocal = "=(B10/12)*8";
            worksheet.Range["T11", Type.Missing].FormulaLocal = "=(B11/12)*8";
            worksheet.Range["T12", Type.Missing].FormulaLocal = "=(B12/12)*8";
            // Column U is eight twelfths of the fixed amount. For example, U10 = 234,993.95 / 12 ×
            // 8 ≈ 156,662.63.
            worksheet.Range["U2", Type.Missing].FormulaLocal = "=(D2/12)*8";
            worksheet.Range["U3", Type.Missing].FormulaLocal = "=(D3/12)*8";
            worksheet.Range["U4", Type.Missing].FormulaLocal = "=(D4/12)*8";
            worksheet.Range["U5", Type.Missing].FormulaLocal = "=(D5/12)*8";
            worksheet.Range["U6", Type.Missing].FormulaLocal = "=(D6/12)*8";
            worksheet.Range["U7", Type.Missing].FormulaLocal = "=(D7/12)*8";
            worksheet.Range["U8", Type.Missing].FormulaLocal = "=(D8/12)*8";
            worksheet.Range["U9", Type.Missing].FormulaLocal = "=(D9/12)*8";
            worksheet.Range["U10", Type.Missing].FormulaLocal = "=(D10/12)*8";
            worksheet.Range["U11", Type.Missing].FormulaLocal = "=(D11/12)*8";
            worksheet.Range["U12", Type.Missing].FormulaLocal = "=(D12/12)*8";
            // Column V is nine twelfths, three quarters, of the lower limit. For example, V8 =
            // 323,862.01 / 12 × 9 ≈ 242,896.51.
            worksheet.Range["V2", Type.Missing].FormulaLocal = "=(B2/12)*9";
            worksheet.Range["V3", Type.Missing].FormulaLocal = "=(B3/12)*9";
            worksheet.Range["V4", Type.Missing].FormulaLocal = "=(B4/12)*9";
            worksheet.Range["V5", Type.Missing].FormulaLocal = "=(B5/12)*9";
            worksheet.Range["V6", Type.Missing].FormulaLocal = "=(B6/12)*9";
            worksheet.Range["V7", Type.Missing].FormulaLocal = "=(B7/12)*9";
            worksheet.Range["V8", Type.Missing].FormulaLocal = "=(B8/12)*9";
            worksheet.Range["V9", Type.Missing].FormulaLocal = "=(B9/12)*9";
            worksheet.Range["V10", Type.Missing].FormulaLocal = "=(B10/12)*9";
            worksheet.Range["V11", Type.Missing].FormulaLocal = "=(B11/12)*9";
            worksheet.Range["V12", Type.Missing].FormulaLocal = "=(B12/12)*9";
            // Column W is nine twelfths of the fixed amount. For example, W12 = 1,222,522.76 / 12
            // × 9 ≈ 916,892.07.
            worksheet.Range["W2", Type.Missing].FormulaLocal = "=(D2/12)*9";
            worksheet.Range["W3", Type.Missing].FormulaLocal = "=(D3/12)*9";
            worksheet.Range["W4", Type.Missing].FormulaLocal = "=(D4/12)*9";
            worksheet.Range["W5", Type.Missing].FormulaLocal = "=(D5/12)*9";
            worksheet.Range["W6", Type.Missing].FormulaLocal = "=(D6/12)*9";
            worksheet.Range["W7", Type.Missing].FormulaLocal = "=(D7/12)*9";
            worksheet.Range["W8", Type.Missing].FormulaLocal = "=(D8/12)*9";
            worksheet.Range["W9", Type.Missing].FormulaLocal = "=(D9/12)*9";
            worksheet.Range["W10", Type.Missing].FormulaLocal = "=(D10/12)*9";
            worksheet.Range["W11", Type.Missing].FormulaLocal = "=(D11/12)*9";
            worksheet.Range["W12", Type.Missing].FormulaLocal = "=(D12/12)*9";
            // Column X is ten twelfths of the lower limit. For example, X9 = 510,451.01 / 12 × 10
            // ≈ 425,375.84.
            worksheet.Range["X2", Type.Missing].FormulaLocal = "=(B2/12)*10";
            worksheet.Range["X3", Type.Missing].FormulaLocal = "=(B3/12)*10";
            worksheet.Range["X4", Type.Missing].FormulaLocal = "=(B4/12)*10";
            worksheet.Range["X5", Type.Missing].FormulaLocal = "=(B5/12)*10";
            worksheet.Range["X6", Type.Missing].FormulaLocal = "=(B6/12)*10";
            worksheet.Range["X7", Type.Missing].FormulaLocal = "=(B7/12)*10";
            worksheet.Range["X8", Type.Missing].FormulaLocal = "=(B8/12)*10";
            worksheet.Range["X9", Type.Missing].FormulaLocal = "=(B9/12)*10";
            worksheet.Range["X10", Type.Missing].FormulaLocal = "=(B10/12)*10";
            worksheet.Range["X11", Type.Missing].FormulaLocal = "=(B11/12)*10";
            worksheet.Range["X12", Type.Missing].FormulaLocal = "=(B12/12)*10";
            // Column Y is ten twelfths of the fixed amount. Like the other D-based columns, Y2
            // evaluates to 0.
            worksheet.Range["Y2", Type.Missing].FormulaLocal = "=(D2/12)*10";
            worksheet.Range["Y3", Type.Missing].FormulaLocal = "=(D3/12)*10";
            worksheet.Range["Y4", Type.Missing].FormulaLocal = "=(D4/12)*10";
            worksheet.Range["Y5", Type.Missing].FormulaLocal = "=(D5/12)*10";
            worksheet.Range["Y6", Type.Missing].FormulaLocal = "=(D6/12)*10";
            worksheet.Range["Y7", Type.Missing].FormulaLocal = "=(D7/12)*10";
            worksheet.Range["Y8", Type.Missing].FormulaLocal = "=(D8/12)*10";
            worksheet.Range["Y9", Type.Missing].FormulaLocal = "=(D9/12)*10";
            worksheet.Range["Y10", Type.Missing].FormulaLocal = "=(D10/12)*10";
            worksheet.Range["Y11", Type.Missing].FormulaLocal = "=(D11/12)*10";
            worksheet.Range["Y12", Type.Missing].FormulaLocal = "=(D12/12)*10";
            // Column Z is eleven twelfths of the lower limit. For example, Z10 = 974,535.04 / 12 ×
            // 11 ≈ 893,323.79.
            worksheet.Range["Z2", Type.Missing].FormulaLocal = "=(B2/12)*11";
            worksheet.Range["Z3", Type.Missing].FormulaLocal = "=(B3/12)*11";
            worksheet.Range["Z4", Type.Missing].FormulaLocal = "=(B4/12)*11";
            worksheet.Range["Z5", Type.Missing].FormulaLocal = "=(B5/12)*11";
            worksheet.Range["Z6", Type.Missing].FormulaLocal = "=(B6/12)*11";
            worksheet.Range["Z7", Type.Missing].FormulaLocal = "=(B7/12)*11";
            worksheet.Range["Z8", Type.Missing].FormulaLocal = "=(B8/12)*11";
            worksheet.Range["Z9", Type.Missing].FormulaLocal = "=(B9/12)*11";
            worksheet.Range["Z10", Type.Missing].FormulaLocal = "=(B10/12)*11";
            worksheet.Range["Z11", Type.Missing].FormulaLocal = "=(B11/12)*11";
            worksheet.Range["Z12", Type.Missing].FormulaLocal = "=(B12/12)*11";
            // Column AA is eleven twelfths of the fixed amount. For example, AA2 is 0 because D2
            // is 0.
            worksheet.Range["AA2", Type.Missing].FormulaLocal = "=(D2/12)*11";
            worksheet.Range["AA3", Type.Missing].FormulaLocal = "=(D3/12)*11";
            worksheet.Range["AA4", Type.Missing].FormulaLocal = "=(D4/12)*11";
            worksheet.Range["AA5", Type.Missing].FormulaLocal = "=(D5/12)*11";
            worksheet.Range["AA6", Type.Missing].FormulaLocal = "=(D6/12)*11";
            worksheet.Range["AA7", Type.Missing].FormulaLocal = "=(D7/12)*11";
            worksheet.Range["AA8", Type.Missing].FormulaLocal = "=(D8/12)*11";
            worksheet.Range["AA9", Type.Missing].FormulaLocal = "=(D9/12)*11";
            worksheet.Range["AA10", Type.Missing].FormulaLocal = "=(D10/12)*11";
            worksheet.Range["AA11", Type.Missing].FormulaLocal = "=(D11/12)*11";
            worksheet.Range["AA12", Type.Missing].FormulaLocal = "=(D12/12)*11";
            // The twelfth pair refers to B directly instead of dividing by 12 and multiplying by
            // 12. It gives the same value as a full twelve twelfths, with no intermediate
            // division. For example, AB3 equals B3 = 7,735.01.
            worksheet.Range["AB2", Type.Missing].FormulaLocal = "=(B2)";
            worksheet.Range["AB3", Type.Missing].FormulaLocal = "=(B3)";
            worksheet.Range["AB4", Type.Missing].FormulaLocal = "=(B4)";
            worksheet.Range["AB5", Type.Missing].FormulaLocal = "=(B5)";
            worksheet.Range["AB6", Type.Missing].FormulaLocal = "=(B6)";
            worksheet.Range["AB7", Type.Missing].FormulaLocal = "=(B7)";
            worksheet.Range["AB8", Type.Missing].FormulaLocal = "=(B8)";
            worksheet.Range["AB9", Type.Missing].FormulaLocal = "=(B9)";
            worksheet.Range["AB10", Type.Missing].FormulaLocal = "=(B10)";
            worksheet.Range["AB11", Type.Missing].FormulaLocal = "=(B11)";
            worksheet.Range["AB12", Type.Missing].FormulaLocal = "=(B12)";
            // Column AC is the fixed amount unscaled, the D-side counterpart of AB. For example,
            // AC12 equals D12 = 1,222,522.76.
            worksheet.Range["AC2", Type.Missing].FormulaLocal = "=(D2)";
            worksheet.Range["AC3", Type.Missing].FormulaLocal = "=(D3)";
            worksheet.Range["AC4", Type.Missing].FormulaLocal = "=(D4)";
            worksheet.Range["AC5", Type.Missing].FormulaLocal = "=(D5)";
            worksheet.Range["AC6", Type.Missing].FormulaLocal = "=(D6)";
            worksheet.Range["AC7", Type.Missing].FormulaLocal = "=(D7)";
            worksheet.Range["AC8", Type.Missing].FormulaLocal = "=(D8)";
            worksheet.Range["AC9", Type.Missing].FormulaLocal = "=(D9)";
            worksheet.Range["AC10", Type.Missing].FormulaLocal = "=(D10)";
            worksheet.Range["AC11", Type.Missing].FormulaLocal = "=(D11)";
            worksheet.Range["AC12", Type.Missing].FormulaLocal = "=(D12)";
            // Hiding applies to the whole data block, both constants and formulas, but not to the
            // header row. Excel enforces FormulaHidden only while the sheet is protected. This
            // method does not protect "T5", so the formulas stay visible in the formula bar until
            // protection is turned on.
            worksheet.Range["A2:AC12", Type.Missing].FormulaHidden = true;
        }
    }
}
