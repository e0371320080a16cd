/*
 * Fills the worksheet named T3 with an eleven-row table of bounds and amounts, plus columns
 * derived from it. The single method styles the sheet, then writes labels in row 1, constants in
 * columns A to E of rows 2 to 12, and finally formulas in columns F to AC. These formulas scale
 * columns B and D by k/12 for k from 1 to 11, and the last pair copies B and D unchanged. Only
 * cells A1:AC12 are written, so running it again overwrites the same cells with the same content
 * and leaves the rest of the sheet as it was. Nothing is read back or returned.
 */
namespace RENRALIN {
    /// <summary>
    /// Has no fields, so no state is carried between calls to CargaT3; all its input is the literal
    /// data below and all its output goes into the workbook reached through Globals.ThisWorkbook.
    /// </summary>
    internal class Aux17 {
        /// <summary>
        /// Applies the format for the derived block before any cell is filled and sets the
        /// formula-hiding flag as the very last step. The per-column formats for B to E are set
        /// right after each column's values.
        /// </summary>
        public void CargaT3() {
            // Looks the sheet up by name in the host application's Sheets collection. If no sheet
            // is called T3 the COM lookup throws. If T3 is a chart sheet rather than a worksheet,
            // the cast throws. In both cases the method stops before any cell is written.
            Microsoft.Office.Interop.Excel.Worksheet worksheet = 
                (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisWorkbook.Application.Sheets["T3"];
            
            // Covers only the formula columns F to AC; B, C, D and E get their own formats further
            // down. With this pattern the # placeholders print no zero before the decimal point,
            // so a value such as 0.5 appears as .50.
            worksheet.get_Range("F2:AC12").NumberFormat = "#,###.00";
            // Column A keeps its current width. B through AC are set to 14 characters, enough for
            // the widest constant, 12,000,000.00 in C12, which is 13 characters long.
            worksheet.get_Range("B:AC").ColumnWidth = 14;
            // All three header styling calls target A1:AC1, the same 29 cells that get labels
            // below. If label columns are added, these ranges and the F2:AC12 and A2:AC12 ranges
            // have to grow with them.
            worksheet.get_Range("A1:AC1").HorizontalAlignment = 
                Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            // Gray fill with white text is applied to row 1 only; data rows keep whatever fill and
            // font colour they already had.
            worksheet.get_Range("A1:AC1").Interior.Color = 
                Microsoft.Office.Interop.Excel.XlRgbColor.rgbGray;
            worksheet.get_Range("A1:AC1").Font.Color = 
                Microsoft.Office.Interop.Excel.XlRgbColor.rgbWhite;

            // Row 1 receives labels only. From F onward the columns come in twelve pairs numbered
            // 1 to 12 (F/G, H/I, … AB/AC). The first column of each pair is derived from column B
            // and the second from column D, as the formulas further down show.
            worksheet.get_Range("A1").Value = "2024";
            worksheet.get_Range("B1").Value = "LIMITE INF";
            worksheet.get_Range("C1").Value = "LIMITE SUP";
            worksheet.get_Range("D1").Value = "CUOTA FIJA";
            worksheet.get_Range("E1").Value = "% EXCEDENTE";
            worksheet.get_Range("F1").Value = "LIMITE INF1";
            worksheet.get_Range("G1").Value = "CUOTA FIJA1";
            worksheet.get_Range("H1").Value = "LIMITE INF2";
            worksheet.get_Range("I1").Value = "CUOTA FIJA2";
            worksheet.get_Range("J1").Value = "LIMITE INF3";
            worksheet.get_Range("K1").Value = "CUOTA FIJA3";
            worksheet.get_Range("L1").Value = "LIMITE INF4";
            worksheet.get_Range("M1").Value = "CUOTA FIJA4";
            worksheet.get_Range("N1").Value = "LIMITE INF5";
            worksheet.get_Range("O1").Value = "CUOTA FIJA5";
            worksheet.get_Range("P1").Value = "LIMITE INF6";
            worksheet.get_Range("Q1").Value = "CUOTA FIJA6";
            worksheet.get_Range("R1").Value = "LIMITE INF7";
            worksheet.get_Range("S1").Value = "CUOTA FIJA7";
            worksheet.get_Range("T1").Value = "LIMITE INF8";
            worksheet.get_Range("U1").Value = "CUOTA FIJA8";
            worksheet.get_Range("V1").Value = "LIMITE INF9";
            worksheet.get_Range("W1").Value = "CUOTA FIJA9";
            worksheet.get_Range("X1").Value = "LIMITE INF10";
            worksheet.get_Range("Y1").Value = "CUOTA FIJA10";
            worksheet.get_Range("Z1").Value = "LIMITE INF11";
            worksheet.get_Range("AA1").Value = "CUOTA FIJA11";
            // The twelfth pair ends the header at AC1, which is also the right edge of every
            // formatted and hidden range in this method.
            worksheet.get_Range("AB1").Value = "LIMITE INF12";
            worksheet.get_Range("AC1").Value = "CUOTA FIJA12";

            // Column A numbers the eleven data rows 1 to 11, so table row n sits in worksheet row
            // n+1. No formula written here refers to column A.
            worksheet.get_Range("A2").Value = 1;
            worksheet.get_Range("A3").Value = 2;
            worksheet.get_Range("A4").Value = 3;
            worksheet.get_Range("A5").Value = 4;
            worksheet.get_Range("A6").Value = 5;
            worksheet.get_Range("A7").Value = 6;
            worksheet.get_Range("A8").Value = 7;
            worksheet.get_Range("A9").Value = 8;
            worksheet.get_Range("A10").Value = 9;
            worksheet.get_Range("A11").Value = 10;
            worksheet.get_Range("A12").Value = 11;

            // Lower bounds of the eleven ranges, in ascending order. Each one is exactly one cent
            // above the previous row's upper bound in column C: C2 is 8,952.49 and B3 is 8,952.50.
            // Consecutive ranges therefore neither overlap nor leave a gap at two-decimal
            // precision, and editing one bound means editing its neighbour in the row above or
            // below too.
            worksheet.get_Range("B2").Value = 0.01;
            worksheet.get_Range("B3").Value = 8952.5;
            worksheet.get_Range("B4").Value = 75984.56;
            worksheet.get_Range("B5").Value = 133536.08;
            worksheet.get_Range("B6").Value = 155229.81;
            worksheet.get_Range("B7").Value = 185852.58;
            worksheet.get_Range("B8").Value = 374837.89;
            worksheet.get_Range("B9").Value = 590796.0;
            worksheet.get_Range("B10").Value = 1127926.85;
            worksheet.get_Range("B11").Value = 1503902.47;
            worksheet.get_Range("B12").Value = 4511707.38;
            // Under this pattern B2, which holds 0.01, displays as .01, because # digits suppress
            // the zero before the decimal point.
            worksheet.get_Range("B2:B12").NumberFormat = "#,###.00";

            // Upper bounds, each one cent below the next row's B value. The last row closes at
            // 12,000,000.00 instead of being open-ended, so the table spans amounts from 0.01 to
            // that figure.
            worksheet.get_Range("C2").Value = 8952.49;
            worksheet.get_Range("C3").Value = 75984.55;
            worksheet.get_Range("C4").Value = 133536.07;
            worksheet.get_Range("C5").Value = 155229.8;
            worksheet.get_Range("C6").Value = 185852.57;
            worksheet.get_Range("C7").Value = 374837.88;
            worksheet.get_Range("C8").Value = 590795.99;
            worksheet.get_Range("C9").Value = 1127926.84;
            worksheet.get_Range("C10").Value = 1503902.46;
            worksheet.get_Range("C11").Value = 4511707.37;
            worksheet.get_Range("C12").Value = 12000000.0;
            worksheet.get_Range("C2:C12").NumberFormat = "#,###.00";

            // Fixed amounts per row, rising from 0 in the first row. Each D value feeds the second
            // column of all twelve pairs in its row, so changing one D cell changes eleven scaled
            // cells plus its copy in AC.
            worksheet.get_Range("D2").Value = 0;
            worksheet.get_Range("D3").Value = 171.88;
            worksheet.get_Range("D4").Value = 4461.94;
            worksheet.get_Range("D5").Value = 10723.55;
            worksheet.get_Range("D6").Value = 14194.54;
            worksheet.get_Range("D7").Value = 19682.13;
            worksheet.get_Range("D8").Value = 60049.4;
            worksheet.get_Range("D9").Value = 110842.74;
            worksheet.get_Range("D10").Value = 271981.99;
            worksheet.get_Range("D11").Value = 392294.17;
            worksheet.get_Range("D12").Value = 1414947.85;
            // With this pattern D2, which holds 0, displays as .00 rather than 0.00.
            worksheet.get_Range("D2:D12").NumberFormat = "#,###.00";

            // Percentages are stored as plain numbers, 1.92 rather than 0.0192. No formula written
            // in this method refers to column E, so nothing here rescales them.
            worksheet.get_Range("E2").Value = 1.92;
            worksheet.get_Range("E3").Value = 6.4;
            worksheet.get_Range("E4").Value = 10.88;
            worksheet.get_Range("E5").Value = 16.0;
            worksheet.get_Range("E6").Value = 17.92;
            worksheet.get_Range("E7").Value = 21.36;
            worksheet.get_Range("E8").Value = 23.52;
            worksheet.get_Range("E9").Value = 30.0;
            worksheet.get_Range("E10").Value = 32.0;
            worksheet.get_Range("E11").Value = 34.0;
            worksheet.get_Range("E12").Value = 35.0;
            // Unlike B to D, this pattern has no thousands separator, which values up to 35 never
            // need; 16.0 displays as 16.00.
            worksheet.get_Range("E2:E12").NumberFormat = "###.00";

            // Formulas for columns F through AC
            worksheet.get_Range("F2").FormulaLocal = "=(B2/12)*1";
            // Pair 1, first column, multiplier 1: for row 3, 8952.5 / 12 * 1 = 746.0416…,
            // displayed as 746.04. FormulaLocal parses the text in the user's Excel language. That
            // causes no trouble here, because these formulas contain only integers, cell
            // references and arithmetic operators, with no function names, decimal separators or
            // argument separators.
            worksheet.get_Range("F3").FormulaLocal = "=(B3/12)*1";
            worksheet.get_Range("F4").FormulaLocal = "=(B4/12)*1";
            worksheet.get_Range("F5").FormulaLocal = "=(B5/12)*1";
            worksheet.get_Range("F6").FormulaLocal = "=(B6/12)*1";
            worksheet.get_Range("F7").FormulaLocal = "=(B7/12)*1";
            worksheet.get_Range("F8").FormulaLocal = "=(B8/12)*1";
            worksheet.get_Range("F9").FormulaLocal = "=(B9/12)*1";
            worksheet.get_Range("F10").FormulaLocal = "=(B10/12)*1";
            worksheet.get_Range("F11").FormulaLocal = "=(B11/12)*1";
            worksheet.get_Range("F12").FormulaLocal = "=(B12/12)*1";

            // Pair 1, second column, gives one twelfth of column D: for row 3, 171.88 / 12 =
            // 14.3233…, shown as 14.32. G2 evaluates to 0 because D2 is 0.
            worksheet.get_Range("G2").FormulaLocal = "=(D2/12)*1";
            worksheet.get_Range("G3").FormulaLocal = "=(D3/12)*1";
            worksheet.get_Range("G4").FormulaLocal = "=(D4/12)*1";
            worksheet.get_Range("G5").FormulaLocal = "=(D5/12)*1";
            worksheet.get_Range("G6").FormulaLocal = "=(D6/12)*1";
            worksheet.get_Range("G7").FormulaLocal = "=(D7/12)*1";
            worksheet.get_Range("G8").FormulaLocal = "=(D8/12)*1";
            worksheet.get_Range("G9").FormulaLocal = "=(D9/12)*1";
            worksheet.get_Range("G10").FormulaLocal = "=(D10/12)*1";
            worksheet.get_Range("G11").FormulaLocal = "=(D11/12)*1";
            worksheet.get_Range("G12").FormulaLocal = "=(D12/12)*1";

            // From here the multiplier rises by one per pair: pair k computes (B/12)*k in its
            // first column and (D/12)*k in its second. For row 3 the H cell gives 8952.5 / 12 * 2
            // = 1,492.0833…, shown as 1,492.08.
            worksheet.get_Range("H2").FormulaLocal = "=(B2/12)*2";
            worksheet.get_Range("H3").FormulaLocal = "=(B3/12)*2";
            worksheet.get_Range("H4").FormulaLocal = "=(B4/12)*2";
            worksheet.get_Range("H5").FormulaLocal = "=(B5/12)*2";
            worksheet.get_Range("H6").FormulaLocal = "=(B6/12)*2";
            worksheet.get_Range("H7").FormulaLocal = "=(B7/12)*2";
            worksheet.get_Range("H8").FormulaLocal = "=(B8/12)*2";
            worksheet.get_Range("H9").FormulaLocal = "=(B9/12)*2";
            worksheet.get_Range("H10").FormulaLocal = "=(B10/12)*2";
            worksheet.get_Range("H11").FormulaLocal = "=(B11/12)*2";
            worksheet.get_Range("H12").FormulaLocal = "=(B12/12)*2";

            // Pair 2, second column: row 4 yields 4461.94 / 12 * 2 = 743.6566…, shown as 743.66.
            worksheet.get_Range("I2").FormulaLocal = "=(D2/12)*2";
            worksheet.get_Range("I3").FormulaLocal = "=(D3/12)*2";
            worksheet.get_Range("I4").FormulaLocal = "=(D4/12)*2";
            worksheet.get_Range("I5").FormulaLocal = "=(D5/12)*2";
            worksheet.get_Range("I6").FormulaLocal = "=(D6/12)*2";
            worksheet.get_Range("I7").FormulaLocal = "=(D7/12)*2";
            worksheet.get_Range("I8").FormulaLocal = "=(D8/12)*2";
            worksheet.get_Range("I9").FormulaLocal = "=(D9/12)*2";
            worksheet.get_Range("I10").FormulaLocal = "=(D10/12)*2";
            worksheet.get_Range("I11").FormulaLocal = "=(D11/12)*2";
            worksheet.get_Range("I12").FormulaLocal = "=(D12/12)*2";

            // Pair 3, multiplier 3, so each J cell is a quarter of its B value. Row 2 gives 0.01 /
            // 12 * 3 = 0.0025, which the two-decimal format shows as .00 while the cell keeps the
            // exact value.
            worksheet.get_Range("J2").FormulaLocal = "=(B2/12)*3";
            worksheet.get_Range("J3").FormulaLocal = "=(B3/12)*3";
            worksheet.get_Range("J4").FormulaLocal = "=(B4/12)*3";
            worksheet.get_Range("J5").FormulaLocal = "=(B5/12)*3";
            worksheet.get_Range("J6").FormulaLocal = "=(B6/12)*3";
            worksheet.get_Range("J7").FormulaLocal = "=(B7/12)*3";
            worksheet.get_Range("J8").FormulaLocal = "=(B8/12)*3";
            worksheet.get_Range("J9").FormulaLocal = "=(B9/12)*3";
            worksheet.get_Range("J10").FormulaLocal = "=(B10/12)*3";
            worksheet.get_Range("J11").FormulaLocal = "=(B11/12)*3";
            worksheet.get_Range("J12").FormulaLocal = "=(B12/12)*3";

            // Pair 3, second column, a quarter of D: row 3 gives 171.88 / 4 = 42.97.
            worksheet.get_Range("K2").FormulaLocal = "=(D2/12)*3";
            worksheet.get_Range("K3").FormulaLocal = "=(D3/12)*3";
            worksheet.get_Range("K4").FormulaLocal = "=(D4/12)*3";
            worksheet.get_Range("K5").FormulaLocal = "=(D5/12)*3";
            worksheet.get_Range("K6").FormulaLocal = "=(D6/12)*3";
            worksheet.get_Range("K7").FormulaLocal = "=(D7/12)*3";
            worksheet.get_Range("K8").FormulaLocal = "=(D8/12)*3";
            worksheet.get_Range("K9").FormulaLocal = "=(D9/12)*3";
            worksheet.get_Range("K10").FormulaLocal = "=(D10/12)*3";
            worksheet.get_Range("K11").FormulaLocal = "=(D11/12)*3";
            worksheet.get_Range("K12").FormulaLocal = "=(D12/12)*3";

            // Pair 4, multiplier 4, one third of B: row 3 gives 8952.5 / 3 = 2,984.1666…, shown as
            // 2,984.17.
            worksheet.get_Range("L2").FormulaLocal = "=(B2/12)*4";
            worksheet.get_Range("L3").FormulaLocal = "=(B3/12)*4";
            worksheet.get_Range("L4").FormulaLocal = "=(B4/12)*4";
            worksheet.get_Range("L5").FormulaLocal = "=(B5/12)*4";
            worksheet.get_Range("L6").FormulaLocal = "=(B6/12)*4";
            worksheet.get_Range("L7").FormulaLocal = "=(B7/12)*4";
            worksheet.get_Range("L8").FormulaLocal = "=(B8/12)*4";
            worksheet.get_Range("L9").FormulaLocal = "=(B9/12)*4";
            worksheet.get_Range("L10").FormulaLocal = "=(B10/12)*4";
            worksheet.get_Range("L11").FormulaLocal = "=(B11/12)*4";
            worksheet.get_Range("L12").FormulaLocal = "=(B12/12)*4";

            // Pair 4, second column, one third of D: row 9 gives 110842.74 / 3 = 36,947.58.
            worksheet.get_Range("M2").FormulaLocal = "=(D2/12)*4";
            worksheet.get_Range("M3").FormulaLocal = "=(D3/12)*4";
            worksheet.get_Range("M4").FormulaLocal = "=(D4/12)*4";
            worksheet.get_Range("M5").FormulaLocal = "=(D5/12)*4";
            worksheet.get_Range("M6").FormulaLocal = "=(D6/12)*4";
            worksheet.get_Range("M7").FormulaLocal = "=(D7/12)*4";
            worksheet.get_Range("M8").FormulaLocal = "=(D8/12)*4";
            worksheet.get_Range("M9").FormulaLocal = "=(D9/12)*4";
            worksheet.get_Range("M10").FormulaLocal = "=(D10/12)*4";
            worksheet.get_Range("M11").FormulaLocal = "=(D11/12)*4";
            worksheet.get_Range("M12").FormulaLocal = "=(D12/12)*4";

            // Pair 5, multiplier 5: row 3 gives 8952.5 / 12 * 5 = 3,730.2083…, shown as 3,730.21.
            worksheet.get_Range("N2").FormulaLocal = "=(B2/12)*5";
            worksheet.get_Range("N3").FormulaLocal = "=(B3/12)*5";
            worksheet.get_Range("N4").FormulaLocal = "=(B4/12)*5";
            worksheet.get_Range("N5").FormulaLocal = "=(B5/12)*5";
            worksheet.get_Range("N6").FormulaLocal = "=(B6/12)*5";
            worksheet.get_Range("N7").FormulaLocal = "=(B7/12)*5";
            worksheet.get_Range("N8").FormulaLocal = "=(B8/12)*5";
            worksheet.get_Range("N9").FormulaLocal = "=(B9/12)*5";
            worksheet.get_Range("N10").FormulaLocal = "=(B10/12)*5";
            worksheet.get_Range("N11").FormulaLocal = "=(B11/12)*5";
            worksheet.get_Range("N12").FormulaLocal = "=(B12/12)*5";

            worksheet.get_Range("O2").FormulaLocal = "=(D2/12)*5";
            worksheet.get_Range("O3").FormulaLocal = "=(D3/12)*5";
            worksheet.get_Range("O4").FormulaLocal = "=(D4/12)*5";
            worksheet.get_Range("O5").FormulaLocal = "=(D5/12)*5";
            worksheet.get_Range("O6").FormulaLocal = "=(D6/12)*5";
            worksheet.get_Range("O7").FormulaLocal = "=(D7/12)*5";
            worksheet.get_Range("O8").FormulaLocal = "=(D8/12)*5";
            worksheet.get_Range("O9").FormulaLocal = "=(D9/12)*5";
            worksheet.get_Range("O10").FormulaLocal = "=(D10/12)*5";
            worksheet.get_Range("O11").FormulaLocal = "=(D11/12)*5";
            worksheet.get_Range("O12").FormulaLocal = "=(D12/12)*5";

            // Pair 6, multiplier 6, half of B: row 9 gives 590796.0 / 2 = 295,398.00.
            worksheet.get_Range("P2").FormulaLocal = "=(B2/12)*6";
            worksheet.get_Range("P3").FormulaLocal = "=(B3/12)*6";
            worksheet.get_Range("P4").FormulaLocal = "=(B4/12)*6";
            worksheet.get_Range("P5").FormulaLocal = "=(B5/12)*6";
            worksheet.get_Range("P6").FormulaLocal = "=(B6/12)*6";
            worksheet.get_Range("P7").FormulaLocal = "=(B7/12)*6";
            worksheet.get_Range("P8").FormulaLocal = "=(B8/12)*6";
            worksheet.get_Range("P9").FormulaLocal = "=(B9/12)*6";
            worksheet.get_Range("P10").FormulaLocal = "=(B10/12)*6";
            worksheet.get_Range("P11").FormulaLocal = "=(B11/12)*6";
            worksheet.get_Range("P12").FormulaLocal = "=(B12/12)*6";

            worksheet.get_Range("Q2").FormulaLocal = "=(D2/12)*6";
            worksheet.get_Range("Q3").FormulaLocal = "=(D3/12)*6";
            worksheet.get_Range("Q4").FormulaLocal = "=(D4/12)*6";
            worksheet.get_Range("Q5").FormulaLocal = "=(D5/12)*6";
            worksheet.get_Range("Q6").FormulaLocal = "=(D6/12)*6";
            worksheet.get_Range("Q7").FormulaLocal = "=(D7/12)*6";
            worksheet.get_Range("Q8").FormulaLocal = "=(D8/12)*6";
            worksheet.get_Range("Q9").FormulaLocal = "=(D9/12)*6";
            worksheet.get_Range("Q10").FormulaLocal = "=(D10/12)*6";
            worksheet.get_Range("Q11").FormulaLocal = "=(D11/12)*6";
            worksheet.get_Range("Q12").FormulaLocal = "=(D12/12)*6";

            // Pair 7, multiplier 7. Each formula divides by 12 before multiplying, so a result can
            // differ from B*7/12 in the last binary digits; the two-decimal display hides that
            // difference.
            worksheet.get_Range("R2").FormulaLocal = "=(B2/12)*7";
            worksheet.get_Range("R3").FormulaLocal = "=(B3/12)*7";
            worksheet.get_Range("R4").FormulaLocal = "=(B4/12)*7";
            worksheet.get_Range("R5").FormulaLocal = "=(B5/12)*7";
            worksheet.get_Range("R6").FormulaLocal = "=(B6/12)*7";
            worksheet.get_Range("R7").FormulaLocal = "=(B7/12)*7";
            worksheet.get_Range("R8").FormulaLocal = "=(B8/12)*7";
            worksheet.get_Range("R9").FormulaLocal = "=(B9/12)*7";
            worksheet.get_Range("R10").FormulaLocal = "=(B10/12)*7";
            worksheet.get_Range("R11").FormulaLocal = "=(B11/12)*7";
            worksheet.get_Range("R12").FormulaLocal = "=(B12/12)*7";

            worksheet.get_Range("S2").FormulaLocal = "=(D2/12)*7";
            worksheet.get_Range("S3").FormulaLocal = "=(D3/12)*7";
            worksheet.get_Range("S4").FormulaLocal = "=(D4/12)*7";
            worksheet.get_Range("S5").FormulaLocal = "=(D5/12)*7";
            worksheet.get_Range("S6").FormulaLocal = "=(D6/12)*7";
            worksheet.get_Range("S7").FormulaLocal = "=(D7/12)*7";
            worksheet.get_Range("S8").FormulaLocal = "=(D8/12)*7";
            worksheet.get_Range("S9").FormulaLocal = "=(D9/12)*7";
            worksheet.get_Range("S10").FormulaLocal = "=(D10/12)*7";
            worksheet.get_Range("S11").FormulaLocal = "=(D11/12)*7";
            worksheet.get_Range("S12").FormulaLocal = "=(D12/12)*7";

            // Pair 8, multiplier 8, two thirds of B: row 3 gives 8952.5 * 2 / 3 = 5,968.3333…,
            // shown as 5,968.33.
            worksheet.get_Range("T2").FormulaLocal = "=(B2/12)*8";
            worksheet.get_Range("T3").FormulaLocal = "=(B3/12)*8";
            worksheet.get_Range("T4").FormulaLocal = "=(B4/12)*8";
            worksheet.get_Range("T5").FormulaLocal = "=(B5/12)*8";
            worksheet.get_Range("T6").FormulaLocal = "=(B6/12)*8";
            worksheet.get_Range("T7").FormulaLocal = "=(B7/12)*8";
            worksheet.get_Range("T8").FormulaLocal = "=(B8/12)*8";
            worksheet.get_Range("T9").FormulaLocal = "=(B9/12)*8";
            worksheet.get_Range("T10").FormulaLocal = "=(B10/12)*8";
            worksheet.get_Range("T11").FormulaLocal = "=(B11/12)*8";
            worksheet.get_Range("T12").FormulaLocal = "=(B12/12)*8";

            worksheet.get_Range("U2").FormulaLocal = "=(D2/12)*8";
            worksheet.get_Range("U3").FormulaLocal = "=(D3/12)*8";
            worksheet.get_Range("U4").FormulaLocal = "=(D4/12)*8";
            worksheet.get_Range("U5").FormulaLocal = "=(D5/12)*8";
            worksheet.get_Range("U6").FormulaLocal = "=(D6/12)*8";
            worksheet.get_Range("U7").FormulaLocal = "=(D7/12)*8";
            worksheet.get_Range("U8").FormulaLocal = "=(D8/12)*8";
            worksheet.get_Range("U9").FormulaLocal = "=(D9/12)*8";
            worksheet.get_Range("U10").FormulaLocal = "=(D10/12)*8";
            worksheet.get_Range("U11").FormulaLocal = "=(D11/12)*8";
            worksheet.get_Range("U12").FormulaLocal = "=(D12/12)*8";

            // Pair 9, multiplier 9, three quarters of B: row 9 gives 590796.0 * 0.75 = 443,097.00.
            worksheet.get_Range("V2").FormulaLocal = "=(B2/12)*9";
            worksheet.get_Range("V3").FormulaLocal = "=(B3/12)*9";
            worksheet.get_Range("V4").FormulaLocal = "=(B4/12)*9";
            worksheet.get_Range("V5").FormulaLocal = "=(B5/12)*9";
            worksheet.get_Range("V6").FormulaLocal = "=(B6/12)*9";
            worksheet.get_Range("V7").FormulaLocal = "=(B7/12)*9";
            worksheet.get_Range("V8").FormulaLocal = "=(B8/12)*9";
            worksheet.get_Range("V9").FormulaLocal = "=(B9/12)*9";
            worksheet.get_Range("V10").FormulaLocal = "=(B10/12)*9";
            worksheet.get_Range("V11").FormulaLocal = "=(B11/12)*9";
            worksheet.get_Range("V12").FormulaLocal = "=(B12/12)*9";

            worksheet.get_Range("W2").FormulaLocal = "=(D2/12)*9";
            worksheet.get_Range("W3").FormulaLocal = "=(D3/12)*9";
            worksheet.get_Range("W4").FormulaLocal = "=(D4/12)*9";
            worksheet.get_Range("W5").FormulaLocal = "=(D5/12)*9";
            worksheet.get_Range("W6").FormulaLocal = "=(D6/12)*9";
            worksheet.get_Range("W7").FormulaLocal = "=(D7/12)*9";
            worksheet.get_Range("W8").FormulaLocal = "=(D8/12)*9";
            worksheet.get_Range("W9").FormulaLocal = "=(D9/12)*9";
            worksheet.get_Range("W10").FormulaLocal = "=(D10/12)*9";
            worksheet.get_Range("W11").FormulaLocal = "=(D11/12)*9";
            worksheet.get_Range("W12").FormulaLocal = "=(D12/12)*9";

            // Pair 10, multiplier 10: row 9 gives 590796.0 / 12 * 10 = 492,330.00.
            worksheet.get_Range("X2").FormulaLocal = "=(B2/12)*10";
            worksheet.get_Range("X3").FormulaLocal = "=(B3/12)*10";
            worksheet.get_Range("X4").FormulaLocal = "=(B4/12)*10";
            worksheet.get_Range("X5").FormulaLocal = "=(B5/12)*10";
            worksheet.get_Range("X6").FormulaLocal = "=(B6/12)*10";
            worksheet.get_Range("X7").FormulaLocal = "=(B7/12)*10";
            worksheet.get_Range("X8").FormulaLocal = "=(B8/12)*10";
            worksheet.get_Range("X9").FormulaLocal = "=(B9/12)*10";
            worksheet.get_Range("X10").FormulaLocal = "=(B10/12)*10";
            worksheet.get_Range("X11").FormulaLocal = "=(B11/12)*10";
            worksheet.get_Range("X12").FormulaLocal = "=(B12/12)*10";

            worksheet.get_Range("Y2").FormulaLocal = "=(D2/12)*10";
            worksheet.get_Range("Y3").FormulaLocal = "=(D3/12)*10";
            worksheet.get_Range("Y4").FormulaLocal = "=(D4/12)*10";
            worksheet.get_Range("Y5").FormulaLocal = "=(D5/12)*10";
            worksheet.get_Range("Y6").FormulaLocal = "=(D6/12)*10";
            worksheet.get_Range("Y7").FormulaLocal = "=(D7/12)*10";
            worksheet.get_Range("Y8").FormulaLocal = "=(D8/12)*10";
            worksheet.get_Range("Y9").FormulaLocal = "=(D9/12)*10";
            worksheet.get_Range("Y10").FormulaLocal = "=(D10/12)*10";
            worksheet.get_Range("Y11").FormulaLocal = "=(D11/12)*10";
            worksheet.get_Range("Y12").FormulaLocal = "=(D12/12)*10";

            // Pair 11, multiplier 11, the largest scaled pair. For row 12 this reaches 4511707.38
            // / 12 * 11 = 375975.615 * 11, about 4,135,731.77 once displayed.
            worksheet.get_Range("Z2").FormulaLocal = "=(B2/12)*11";
            worksheet.get_Range("Z3").FormulaLocal = "=(B3/12)*11";
            worksheet.get_Range("Z4").FormulaLocal = "=(B4/12)*11";
            worksheet.get_Range("Z5").FormulaLocal = "=(B5/12)*11";
            worksheet.get_Range("Z6").FormulaLocal = "=(B6/12)*11";
            worksheet.get_Range("Z7").FormulaLocal = "=(B7/12)*11";
            worksheet.get_Range("Z8").FormulaLocal = "=(B8/12)*11";
            worksheet.get_Range("Z9").FormulaLocal = "=(B9/12)*11";
            worksheet.get_Range("Z10").FormulaLocal = "=(B10/12)*11";
            worksheet.get_Range("Z11").FormulaLocal = "=(B11/12)*11";
            worksheet.get_Range("Z12").FormulaLocal = "=(B12/12)*11";

            worksheet.get_Range("AA2").FormulaLocal = "=(D2/12)*11";
            worksheet.get_Range("AA3").FormulaLocal = "=(D3/12)*11";
            worksheet.get_Range("AA4").FormulaLocal = "=(D4/12)*11";
            worksheet.get_Range("AA5").FormulaLocal = "=(D5/12)*11";
            worksheet.get_Range("AA6").FormulaLocal = "=(D6/12)*11";
            worksheet.get_Range("AA7").FormulaLocal = "=(D7/12)*11";
            worksheet.get_Range("AA8").FormulaLocal = "=(D8/12)*11";
            worksheet.get_Range("AA9").FormulaLocal = "=(D9/12)*11";
            worksheet.get_Range("AA10").FormulaLocal = "=(D10/12)*11";
            worksheet.get_Range("AA11").FormulaLocal = "=(D11/12)*11";
            worksheet.get_Range("AA12").FormulaLocal = "=(D12/12)*11";

            // The twelfth pair skips the /12 scaling and references B directly, which matches what
            // (B/12)*12 would give up to floating-point rounding. These cells are still formulas,
            // so later edits to B flow through to AB.
            worksheet.get_Range("AB2").FormulaLocal = "=(B2)";
            worksheet.get_Range("AB3").FormulaLocal = "=(B3)";
            worksheet.get_Range("AB4").FormulaLocal = "=(B4)";
            worksheet.get_Range("AB5").FormulaLocal = "=(B5)";
            worksheet.get_Range("AB6").FormulaLocal = "=(B6)";
            worksheet.get_Range("AB7").FormulaLocal = "=(B7)";
            worksheet.get_Range("AB8").FormulaLocal = "=(B8)";
            worksheet.get_Range("AB9").FormulaLocal = "=(B9)";
            worksheet.get_Range("AB10").FormulaLocal = "=(B10)";
            worksheet.get_Range("AB11").FormulaLocal = "=(B11)";
            worksheet.get_Range("AB12").FormulaLocal = "=(B12)";

            // Same direct reference for column D: AC12 shows 1,414,947.85 and AC2 shows .00.
            worksheet.get_Range("AC2").FormulaLocal = "=(D2)";
            worksheet.get_Range("AC3").FormulaLocal = "=(D3)";
            worksheet.get_Range("AC4").FormulaLocal = "=(D4)";
            worksheet.get_Range("AC5").FormulaLocal = "=(D5)";
            worksheet.get_Range("AC6").FormulaLocal = "=(D6)";
            worksheet.get_Range("AC7").FormulaLocal = "=(D7)";
            worksheet.get_Range("AC8").FormulaLocal = "=(D8)";
            worksheet.get_Range("AC9").FormulaLocal = "=(D9)";
            worksheet.get_Range("AC10").FormulaLocal = "=(D10)";
            worksheet.get_Range("AC11").FormulaLocal = "=(D11)";
            worksheet.get_Range("AC12").FormulaLocal = "=(D12)";

            // Flags the whole data block, constants in A to E as well as formulas in F to AC, so
            // that their formulas are kept out of the formula bar. Excel honours this flag only
            // while the sheet is protected, and this method does not protect it, so the hiding
            // takes effect only once the sheet is protected.
            worksheet.get_Range("A2:AC12").FormulaHidden = true;
        }
    }
}
