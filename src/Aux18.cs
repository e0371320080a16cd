/*
 * Builds a sheet named T4 as a table of eleven rows, each holding a lower limit, an upper limit, a
 * fixed fee and a percentage. Twenty-four more columns scale the lower limit and the fixed fee by
 * a month count from 1 to 12. One method does everything in a single pass. It styles the header
 * row and column widths, writes the header labels and row numbers, and types the constants into
 * columns B to E. It then fills F to AC with formulas that point back at B and D in the same row,
 * so editing a value in B or D updates every scaled copy in that row. Running it again rewrites
 * the same block A1:AC12 and leaves other cells alone.
 */
namespace RENRALIN
{
    /// <summary>
    /// Has no fields, so instances share no state, and CargaT4 does not depend on any earlier call.
    /// </summary>
    internal class Aux18
    {
        /// <summary>
        /// Writes the table cell by cell through COM interop, so each assignment is a separate call
        /// into Excel. The layout is fixed to rows 1 to 12 and columns A to AC. Adding a row means
        /// extending every block below, the per-column number formats and the final hidden range,
        /// not only the constants.
        /// </summary>
        public void CargaT4()
        {
            // Finds the sheet by name through the Application object's Sheets collection. The
            // method never creates it, so a sheet called T4 must already exist before anything
            // below runs.
            Microsoft.Office.Interop.Excel.Worksheet worksheet = Globals.ThisWorkbook.Application.Sheets["T4"];

            // Formato de columnas
            worksheet.Range["F2:AC12"].NumberFormat = "#,###.00";
            // The width applies to whole columns B through AC, not just rows 1 to 12, so other
            // content in those columns is widened too. Column A keeps its current width.
            worksheet.Range["B:AC"].ColumnWidth = 14;
            // Styling covers A1:AC1, which is 29 cells: the year label in A1 plus the 28 labels
            // that follow.
            worksheet.Range["A1:AC1"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            worksheet.Range["A1:AC1"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbGray;
            worksheet.Range["A1:AC1"].Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbWhite;

            // Encabezados
            worksheet.Range["A1"].Value = "2023";
            // B to E label the typed-in source values. From F on, the labels alternate LIMITE INF
            // n and CUOTA FIJA n for n from 1 to 12, and each pair is computed from B and D of its
            // own row.
            worksheet.Range["B1"].Value = "LIMITE INF";
            worksheet.Range["C1"].Value = "LIMITE SUP";
            worksheet.Range["D1"].Value = "CUOTA FIJA";
            worksheet.Range["E1"].Value = "% EXCEDENTE";
            worksheet.Range["F1"].Value = "LIMITE INF1";
            worksheet.Range["G1"].Value = "CUOTA FIJA1";
            worksheet.Range["H1"].Value = "LIMITE INF2";
            worksheet.Range["I1"].Value = "CUOTA FIJA2";
            worksheet.Range["J1"].Value = "LIMITE INF3";
            worksheet.Range["K1"].Value = "CUOTA FIJA3";
            worksheet.Range["L1"].Value = "LIMITE INF4";
            worksheet.Range["M1"].Value = "CUOTA FIJA4";
            worksheet.Range["N1"].Value = "LIMITE INF5";
            worksheet.Range["O1"].Value = "CUOTA FIJA5";
            worksheet.Range["P1"].Value = "LIMITE INF6";
            worksheet.Range["Q1"].Value = "CUOTA FIJA6";
            worksheet.Range["R1"].Value = "LIMITE INF7";
            worksheet.Range["S1"].Value = "CUOTA FIJA7";
            worksheet.Range["T1"].Value = "LIMITE INF8";
            worksheet.Range["U1"].Value = "CUOTA FIJA8";
            worksheet.Range["V1"].Value = "LIMITE INF9";
            worksheet.Range["W1"].Value = "CUOTA FIJA9";
            worksheet.Range["X1"].Value = "LIMITE INF10";
            worksheet.Range["Y1"].Value = "CUOTA FIJA10";
            worksheet.Range["Z1"].Value = "LIMITE INF11";
            worksheet.Range["AA1"].Value = "CUOTA FIJA11";
            worksheet.Range["AB1"].Value = "LIMITE INF12";
            worksheet.Range["AC1"].Value = "CUOTA FIJA12";

            // Número de renglón
            worksheet.Range["A2"].Value = 1;
            // Numbers 1 to 11 go in A2:A12, so the table has exactly eleven data rows. Every later
            // block writes rows 2 through 12 to match.
            worksheet.Range["A3"].Value = 2;
            worksheet.Range["A4"].Value = 3;
            worksheet.Range["A5"].Value = 4;
            worksheet.Range["A6"].Value = 5;
            worksheet.Range["A7"].Value = 6;
            worksheet.Range["A8"].Value = 7;
            worksheet.Range["A9"].Value = 8;
            worksheet.Range["A10"].Value = 9;
            worksheet.Range["A11"].Value = 10;
            worksheet.Range["A12"].Value = 11;

            // Datos de LIMITE INF
            worksheet.Range["B2"].Value = 0.01;
            // The rows are contiguous. Each lower limit is one cent above the previous row's upper
            // limit: C2 is 8,952.49 and B3 is 8,952.50. The same holds for every pair down to C11
            // at 4,511,707.37 and B12 at 4,511,707.38. The first row starts at 0.01.
            worksheet.Range["B3"].Value = 8952.50;
            worksheet.Range["B4"].Value = 75984.56;
            worksheet.Range["B5"].Value = 133536.08;
            worksheet.Range["B6"].Value = 155229.81;
            worksheet.Range["B7"].Value = 185852.58;
            worksheet.Range["B8"].Value = 374837.89;
            worksheet.Range["B9"].Value = 590796.00;
            worksheet.Range["B10"].Value = 1127926.85;
            worksheet.Range["B11"].Value = 1503902.47;
            worksheet.Range["B12"].Value = 4511707.38;
            // The format set earlier on F2:AC12 does not reach B to E, so each source column gets
            // its own format here. With "#,###.00", 8952.5 displays as 8,952.50.
            worksheet.Range["B2:B12"].NumberFormat = "#,###.00";

            // Datos de LIMITE SUP
            worksheet.Range["C2"].Value = 8952.49;
            // Each upper limit closes its row. The last one, C12, is 12,000,000.00, and no row
            // covers amounts above it. Column C is only shown; none of the formulas below read it.
            worksheet.Range["C3"].Value = 75984.55;
            worksheet.Range["C4"].Value = 133536.07;
            worksheet.Range["C5"].Value = 155229.80;
            worksheet.Range["C6"].Value = 185852.57;
            worksheet.Range["C7"].Value = 374837.88;
            worksheet.Range["C8"].Value = 590795.99;
            worksheet.Range["C9"].Value = 1127926.84;
            worksheet.Range["C10"].Value = 1503902.46;
            worksheet.Range["C11"].Value = 4511707.37;
            worksheet.Range["C12"].Value = 12000000.00;
            worksheet.Range["C2:C12"].NumberFormat = "#,###.00";

            // Datos de CUOTA FIJA
            worksheet.Range["D2"].Value = 0;
            // The fixed fees rise row by row from 0 in D2 to 1,414,947.85 in D12. Along with B,
            // this is one of only two source columns that the formulas use.
            worksheet.Range["D3"].Value = 171.88;
            worksheet.Range["D4"].Value = 4461.94;
            worksheet.Range["D5"].Value = 10723.55;
            worksheet.Range["D6"].Value = 14194.54;
            worksheet.Range["D7"].Value = 19682.13;
            worksheet.Range["D8"].Value = 60049.40;
            worksheet.Range["D9"].Value = 110842.74;
            worksheet.Range["D10"].Value = 271981.99;
            worksheet.Range["D11"].Value = 392294.17;
            worksheet.Range["D12"].Value = 1414947.85;
            // With this format the zero in D2 displays as .00, because # placeholders print no
            // leading zero. The same applies to G2 and the other scaled copies of D2, and to F2,
            // whose value 0.01/12 is about 0.00083.
            worksheet.Range["D2:D12"].NumberFormat = "#,###.00";

            // Datos de % EXCEDENTE
            worksheet.Range["E2"].Value = 1.92;
            // Percentages are stored as plain numbers such as 16.00 rather than 0.16. Column E has
            // no scaled copies; like C, no formula here refers to it.
            worksheet.Range["E3"].Value = 6.40;
            worksheet.Range["E4"].Value = 10.88;
            worksheet.Range["E5"].Value = 16.00;
            worksheet.Range["E6"].Value = 17.92;
            worksheet.Range["E7"].Value = 21.36;
            worksheet.Range["E8"].Value = 23.52;
            worksheet.Range["E9"].Value = 30.00;
            worksheet.Range["E10"].Value = 32.00;
            worksheet.Range["E11"].Value = 34.00;
            worksheet.Range["E12"].Value = 35.00;
            // "###.00" has no thousands separator and adds no percent sign. The values here stay
            // below 100, so 1.92 shows as 1.92 and 35 as 35.00.
            worksheet.Range["E2:E12"].NumberFormat = "###.00";

            // Fórmulas para LIMITE INF1
            worksheet.Range["F2"].FormulaLocal = "=(B2/12)*1";
            // FormulaLocal reads formulas in the user's language settings. These use only cell
            // references, parentheses, / and integer constants, with no function names, decimal
            // points or argument separators, so they read the same in any locale. The *1 keeps the
            // month-1 formula in the same shape as the others. F3 = 8952.50/12*1 = 746.0416...,
            // shown as 746.04.
            worksheet.Range["F3"].FormulaLocal = "=(B3/12)*1";
            worksheet.Range["F4"].FormulaLocal = "=(B4/12)*1";
            worksheet.Range["F5"].FormulaLocal = "=(B5/12)*1";
            worksheet.Range["F6"].FormulaLocal = "=(B6/12)*1";
            worksheet.Range["F7"].FormulaLocal = "=(B7/12)*1";
            worksheet.Range["F8"].FormulaLocal = "=(B8/12)*1";
            worksheet.Range["F9"].FormulaLocal = "=(B9/12)*1";
            worksheet.Range["F10"].FormulaLocal = "=(B10/12)*1";
            worksheet.Range["F11"].FormulaLocal = "=(B11/12)*1";
            worksheet.Range["F12"].FormulaLocal = "=(B12/12)*1";

            // Fórmulas para CUOTA FIJA1
            worksheet.Range["G2"].FormulaLocal = "=(D2/12)*1";
            // Month 1 of the fixed fee divides D the same way. G3 = 171.88/12 = 14.3233..., shown
            // as 14.32. The cell keeps full precision; only the display rounds.
            worksheet.Range["G3"].FormulaLocal = "=(D3/12)*1";
            worksheet.Range["G4"].FormulaLocal = "=(D4/12)*1";
            worksheet.Range["G5"].FormulaLocal = "=(D5/12)*1";
            worksheet.Range["G6"].FormulaLocal = "=(D6/12)*1";
            worksheet.Range["G7"].FormulaLocal = "=(D7/12)*1";
            worksheet.Range["G8"].FormulaLocal = "=(D8/12)*1";
            worksheet.Range["G9"].FormulaLocal = "=(D9/12)*1";
            worksheet.Range["G10"].FormulaLocal = "=(D10/12)*1";
            worksheet.Range["G11"].FormulaLocal = "=(D11/12)*1";
            worksheet.Range["G12"].FormulaLocal = "=(D12/12)*1";

            // Fórmulas para LIMITE INF2
            worksheet.Range["H2"].FormulaLocal = "=(B2/12)*2";
            // Column pair k multiplies the twelfth by k, here 2. H3 = 8952.50/12*2 =
            // 1,492.0833..., shown as 1,492.08. Rows are referenced one to one, so H5 reads B5 and
            // never another row.
            worksheet.Range["H3"].FormulaLocal = "=(B3/12)*2";
            worksheet.Range["H4"].FormulaLocal = "=(B4/12)*2";
            worksheet.Range["H5"].FormulaLocal = "=(B5/12)*2";
            worksheet.Range["H6"].FormulaLocal = "=(B6/12)*2";
            worksheet.Range["H7"].FormulaLocal = "=(B7/12)*2";
            worksheet.Range["H8"].FormulaLocal = "=(B8/12)*2";
            worksheet.Range["H9"].FormulaLocal = "=(B9/12)*2";
            worksheet.Range["H10"].FormulaLocal = "=(B10/12)*2";
            worksheet.Range["H11"].FormulaLocal = "=(B11/12)*2";
            worksheet.Range["H12"].FormulaLocal = "=(B12/12)*2";

            // Fórmulas para CUOTA FIJA2
            worksheet.Range["I2"].FormulaLocal = "=(D2/12)*2";
            // Fixed fee for month 2. I4 = 4461.94/12*2 = 743.6566..., shown as 743.66.
            worksheet.Range["I3"].FormulaLocal = "=(D3/12)*2";
            worksheet.Range["I4"].FormulaLocal = "=(D4/12)*2";
            worksheet.Range["I5"].FormulaLocal = "=(D5/12)*2";
            worksheet.Range["I6"].FormulaLocal = "=(D6/12)*2";
            worksheet.Range["I7"].FormulaLocal = "=(D7/12)*2";
            worksheet.Range["I8"].FormulaLocal = "=(D8/12)*2";
            worksheet.Range["I9"].FormulaLocal = "=(D9/12)*2";
            worksheet.Range["I10"].FormulaLocal = "=(D10/12)*2";
            worksheet.Range["I11"].FormulaLocal = "=(D11/12)*2";
            worksheet.Range["I12"].FormulaLocal = "=(D12/12)*2";

            // Fórmulas para LIMITE INF3
            worksheet.Range["J2"].FormulaLocal = "=(B2/12)*3";
            // Month 3 is a quarter of the annual figure. J4 = 75984.56/12*3 = 18,996.14.
            worksheet.Range["J3"].FormulaLocal = "=(B3/12)*3";
            worksheet.Range["J4"].FormulaLocal = "=(B4/12)*3";
            worksheet.Range["J5"].FormulaLocal = "=(B5/12)*3";
            worksheet.Range["J6"].FormulaLocal = "=(B6/12)*3";
            worksheet.Range["J7"].FormulaLocal = "=(B7/12)*3";
            worksheet.Range["J8"].FormulaLocal = "=(B8/12)*3";
            worksheet.Range["J9"].FormulaLocal = "=(B9/12)*3";
            worksheet.Range["J10"].FormulaLocal = "=(B10/12)*3";
            worksheet.Range["J11"].FormulaLocal = "=(B11/12)*3";
            worksheet.Range["J12"].FormulaLocal = "=(B12/12)*3";

            // Fórmulas para CUOTA FIJA3
            worksheet.Range["K2"].FormulaLocal = "=(D2/12)*3";
            // Fixed fee for month 3. K3 = 171.88/12*3 = 42.97.
            worksheet.Range["K3"].FormulaLocal = "=(D3/12)*3";
            worksheet.Range["K4"].FormulaLocal = "=(D4/12)*3";
            worksheet.Range["K5"].FormulaLocal = "=(D5/12)*3";
            worksheet.Range["K6"].FormulaLocal = "=(D6/12)*3";
            worksheet.Range["K7"].FormulaLocal = "=(D7/12)*3";
            worksheet.Range["K8"].FormulaLocal = "=(D8/12)*3";
            worksheet.Range["K9"].FormulaLocal = "=(D9/12)*3";
            worksheet.Range["K10"].FormulaLocal = "=(D10/12)*3";
            worksheet.Range["K11"].FormulaLocal = "=(D11/12)*3";
            worksheet.Range["K12"].FormulaLocal = "=(D12/12)*3";

            // Fórmulas para LIMITE INF4
            worksheet.Range["L2"].FormulaLocal = "=(B2/12)*4";
            // Month 4 is a third of B. L6 = 155229.81/12*4 = 51,743.27.
            worksheet.Range["L3"].FormulaLocal = "=(B3/12)*4";
            worksheet.Range["L4"].FormulaLocal = "=(B4/12)*4";
            worksheet.Range["L5"].FormulaLocal = "=(B5/12)*4";
            worksheet.Range["L6"].FormulaLocal = "=(B6/12)*4";
            worksheet.Range["L7"].FormulaLocal = "=(B7/12)*4";
            worksheet.Range["L8"].FormulaLocal = "=(B8/12)*4";
            worksheet.Range["L9"].FormulaLocal = "=(B9/12)*4";
            worksheet.Range["L10"].FormulaLocal = "=(B10/12)*4";
            worksheet.Range["L11"].FormulaLocal = "=(B11/12)*4";
            worksheet.Range["L12"].FormulaLocal = "=(B12/12)*4";

            // Fórmulas para CUOTA FIJA4
            worksheet.Range["M2"].FormulaLocal = "=(D2/12)*4";
            // Fixed fee for month 4. M4 = 4461.94/12*4 = 1,487.3133..., shown as 1,487.31.
            worksheet.Range["M3"].FormulaLocal = "=(D3/12)*4";
            worksheet.Range["M4"].FormulaLocal = "=(D4/12)*4";
            worksheet.Range["M5"].FormulaLocal = "=(D5/12)*4";
            worksheet.Range["M6"].FormulaLocal = "=(D6/12)*4";
            worksheet.Range["M7"].FormulaLocal = "=(D7/12)*4";
            worksheet.Range["M8"].FormulaLocal = "=(D8/12)*4";
            worksheet.Range["M9"].FormulaLocal = "=(D9/12)*4";
            worksheet.Range["M10"].FormulaLocal = "=(D10/12)*4";
            worksheet.Range["M11"].FormulaLocal = "=(D11/12)*4";
            worksheet.Range["M12"].FormulaLocal = "=(D12/12)*4";

            // Fórmulas para LIMITE INF5
            worksheet.Range["N2"].FormulaLocal = "=(B2/12)*5";
            // Month 5. N3 = 8952.50/12*5 = 3,730.2083..., shown as 3,730.21.
            worksheet.Range["N3"].FormulaLocal = "=(B3/12)*5";
            worksheet.Range["N4"].FormulaLocal = "=(B4/12)*5";
            worksheet.Range["N5"].FormulaLocal = "=(B5/12)*5";
            worksheet.Range["N6"].FormulaLocal = "=(B6/12)*5";
            worksheet.Range["N7"].FormulaLocal = "=(B7/12)*5";
            worksheet.Range["N8"].FormulaLocal = "=(B8/12)*5";
            worksheet.Range["N9"].FormulaLocal = "=(B9/12)*5";
            worksheet.Range["N10"].FormulaLocal = "=(B10/12)*5";
            worksheet.Range["N11"].FormulaLocal = "=(B11/12)*5";
            worksheet.Range["N12"].FormulaLocal = "=(B12/12)*5";

            // Fórmulas para CUOTA FIJA5
            worksheet.Range["O2"].FormulaLocal = "=(D2/12)*5";
            // Fixed fee for month 5. O6 = 14194.54/12*5 = 5,914.3916..., shown as 5,914.39.
            worksheet.Range["O3"].FormulaLocal = "=(D3/12)*5";
            worksheet.Range["O4"].FormulaLocal = "=(D4/12)*5";
            worksheet.Range["O5"].FormulaLocal = "=(D5/12)*5";
            worksheet.Range["O6"].FormulaLocal = "=(D6/12)*5";
            worksheet.Range["O7"].FormulaLocal = "=(D7/12)*5";
            worksheet.Range["O8"].FormulaLocal = "=(D8/12)*5";
            worksheet.Range["O9"].FormulaLocal = "=(D9/12)*5";
            worksheet.Range["O10"].FormulaLocal = "=(D10/12)*5";
            worksheet.Range["O11"].FormulaLocal = "=(D11/12)*5";
            worksheet.Range["O12"].FormulaLocal = "=(D12/12)*5";

            // Fórmulas para LIMITE INF6
            worksheet.Range["P2"].FormulaLocal = "=(B2/12)*6";
            // Month 6 is half of B. P7 = 185852.58/12*6 = 92,926.29.
            worksheet.Range["P3"].FormulaLocal = "=(B3/12)*6";
            worksheet.Range["P4"].FormulaLocal = "=(B4/12)*6";
            worksheet.Range["P5"].FormulaLocal = "=(B5/12)*6";
            worksheet.Range["P6"].FormulaLocal = "=(B6/12)*6";
            worksheet.Range["P7"].FormulaLocal = "=(B7/12)*6";
            worksheet.Range["P8"].FormulaLocal = "=(B8/12)*6";
            worksheet.Range["P9"].FormulaLocal = "=(B9/12)*6";
            worksheet.Range["P10"].FormulaLocal = "=(B10/12)*6";
            worksheet.Range["P11"].FormulaLocal = "=(B11/12)*6";
            worksheet.Range["P12"].FormulaLocal = "=(B12/12)*6";

            // Fórmulas para CUOTA FIJA6
            worksheet.Range["Q2"].FormulaLocal = "=(D2/12)*6";
            // Fixed fee for month 6. Q8 = 60049.40/12*6 = 30,024.70.
            worksheet.Range["Q3"].FormulaLocal = "=(D3/12)*6";
            worksheet.Range["Q4"].FormulaLocal = "=(D4/12)*6";
            worksheet.Range["Q5"].FormulaLocal = "=(D5/12)*6";
            worksheet.Range["Q6"].FormulaLocal = "=(D6/12)*6";
            worksheet.Range["Q7"].FormulaLocal = "=(D7/12)*6";
            worksheet.Range["Q8"].FormulaLocal = "=(D8/12)*6";
            worksheet.Range["Q9"].FormulaLocal = "=(D9/12)*6";
            worksheet.Range["Q10"].FormulaLocal = "=(D10/12)*6";
            worksheet.Range["Q11"].FormulaLocal = "=(D11/12)*6";
            worksheet.Range["Q12"].FormulaLocal = "=(D12/12)*6";

            // Fórmulas para LIMITE INF7
            worksheet.Range["R2"].FormulaLocal = "=(B2/12)*7";
            // Month 7. R9 = 590796.00/12*7 = 49,233 * 7 = 344,631.00.
            worksheet.Range["R3"].FormulaLocal = "=(B3/12)*7";
            worksheet.Range["R4"].FormulaLocal = "=(B4/12)*7";
            worksheet.Range["R5"].FormulaLocal = "=(B5/12)*7";
            worksheet.Range["R6"].FormulaLocal = "=(B6/12)*7";
            worksheet.Range["R7"].FormulaLocal = "=(B7/12)*7";
            worksheet.Range["R8"].FormulaLocal = "=(B8/12)*7";
            worksheet.Range["R9"].FormulaLocal = "=(B9/12)*7";
            worksheet.Range["R10"].FormulaLocal = "=(B10/12)*7";
            worksheet.Range["R11"].FormulaLocal = "=(B11/12)*7";
            worksheet.Range["R12"].FormulaLocal = "=(B12/12)*7";

            // Fórmulas para CUOTA FIJA7
            worksheet.Range["S2"].FormulaLocal = "=(D2/12)*7";
            // Fixed fee for month 7, built the same way from column D of the same row.
            worksheet.Range["S3"].FormulaLocal = "=(D3/12)*7";
            worksheet.Range["S4"].FormulaLocal = "=(D4/12)*7";
            worksheet.Range["S5"].FormulaLocal = "=(D5/12)*7";
            worksheet.Range["S6"].FormulaLocal = "=(D6/12)*7";
            worksheet.Range["S7"].FormulaLocal = "=(D7/12)*7";
            worksheet.Range["S8"].FormulaLocal = "=(D8/12)*7";
            worksheet.Range["S9"].FormulaLocal = "=(D9/12)*7";
            worksheet.Range["S10"].FormulaLocal = "=(D10/12)*7";
            worksheet.Range["S11"].FormulaLocal = "=(D11/12)*7";
            worksheet.Range["S12"].FormulaLocal = "=(D12/12)*7";

            // Fórmulas para LIMITE INF8
            worksheet.Range["T2"].FormulaLocal = "=(B2/12)*8";
            // Month 8 is two thirds of B. T12 = 4511707.38/12*8 = 3,007,804.92.
            worksheet.Range["T3"].FormulaLocal = "=(B3/12)*8";
            worksheet.Range["T4"].FormulaLocal = "=(B4/12)*8";
            worksheet.Range["T5"].FormulaLocal = "=(B5/12)*8";
            worksheet.Range["T6"].FormulaLocal = "=(B6/12)*8";
            worksheet.Range["T7"].FormulaLocal = "=(B7/12)*8";
            worksheet.Range["T8"].FormulaLocal = "=(B8/12)*8";
            worksheet.Range["T9"].FormulaLocal = "=(B9/12)*8";
            worksheet.Range["T10"].FormulaLocal = "=(B10/12)*8";
            worksheet.Range["T11"].FormulaLocal = "=(B11/12)*8";
            worksheet.Range["T12"].FormulaLocal = "=(B12/12)*8";

            // Fórmulas para CUOTA FIJA8
            worksheet.Range["U2"].FormulaLocal = "=(D2/12)*8";
            // Fixed fee for month 8, read from D of the same row.
            worksheet.Range["U3"].FormulaLocal = "=(D3/12)*8";
            worksheet.Range["U4"].FormulaLocal = "=(D4/12)*8";
            worksheet.Range["U5"].FormulaLocal = "=(D5/12)*8";
            worksheet.Range["U6"].FormulaLocal = "=(D6/12)*8";
            worksheet.Range["U7"].FormulaLocal = "=(D7/12)*8";
            worksheet.Range["U8"].FormulaLocal = "=(D8/12)*8";
            worksheet.Range["U9"].FormulaLocal = "=(D9/12)*8";
            worksheet.Range["U10"].FormulaLocal = "=(D10/12)*8";
            worksheet.Range["U11"].FormulaLocal = "=(D11/12)*8";
            worksheet.Range["U12"].FormulaLocal = "=(D12/12)*8";

            // Fórmulas para LIMITE INF9
            worksheet.Range["V2"].FormulaLocal = "=(B2/12)*9";
            // Month 9 is three quarters of B. V9 = 590796.00/12*9 = 443,097.00.
            worksheet.Range["V3"].FormulaLocal = "=(B3/12)*9";
            worksheet.Range["V4"].FormulaLocal = "=(B4/12)*9";
            worksheet.Range["V5"].FormulaLocal = "=(B5/12)*9";
            worksheet.Range["V6"].FormulaLocal = "=(B6/12)*9";
            worksheet.Range["V7"].FormulaLocal = "=(B7/12)*9";
            worksheet.Range["V8"].FormulaLocal = "=(B8/12)*9";
            worksheet.Range["V9"].FormulaLocal = "=(B9/12)*9";
            worksheet.Range["V10"].FormulaLocal = "=(B10/12)*9";
            worksheet.Range["V11"].FormulaLocal = "=(B11/12)*9";
            worksheet.Range["V12"].FormulaLocal = "=(B12/12)*9";

            // Fórmulas para CUOTA FIJA9
            worksheet.Range["W2"].FormulaLocal = "=(D2/12)*9";
            // Fixed fee for month 9. The first row stays at .00, since D2 is zero.
            worksheet.Range["W3"].FormulaLocal = "=(D3/12)*9";
            worksheet.Range["W4"].FormulaLocal = "=(D4/12)*9";
            worksheet.Range["W5"].FormulaLocal = "=(D5/12)*9";
            worksheet.Range["W6"].FormulaLocal = "=(D6/12)*9";
            worksheet.Range["W7"].FormulaLocal = "=(D7/12)*9";
            worksheet.Range["W8"].FormulaLocal = "=(D8/12)*9";
            worksheet.Range["W9"].FormulaLocal = "=(D9/12)*9";
            worksheet.Range["W10"].FormulaLocal = "=(D10/12)*9";
            worksheet.Range["W11"].FormulaLocal = "=(D11/12)*9";
            worksheet.Range["W12"].FormulaLocal = "=(D12/12)*9";

            // Fórmulas para LIMITE INF10
            worksheet.Range["X2"].FormulaLocal = "=(B2/12)*10";
            // Month 10 keeps the same row-by-row reference to B.
            worksheet.Range["X3"].FormulaLocal = "=(B3/12)*10";
            worksheet.Range["X4"].FormulaLocal = "=(B4/12)*10";
            worksheet.Range["X5"].FormulaLocal = "=(B5/12)*10";
            worksheet.Range["X6"].FormulaLocal = "=(B6/12)*10";
            worksheet.Range["X7"].FormulaLocal = "=(B7/12)*10";
            worksheet.Range["X8"].FormulaLocal = "=(B8/12)*10";
            worksheet.Range["X9"].FormulaLocal = "=(B9/12)*10";
            worksheet.Range["X10"].FormulaLocal = "=(B10/12)*10";
            worksheet.Range["X11"].FormulaLocal = "=(B11/12)*10";
            worksheet.Range["X12"].FormulaLocal = "=(B12/12)*10";

            // Fórmulas para CUOTA FIJA10
            worksheet.Range["Y2"].FormulaLocal = "=(D2/12)*10";
            // Fixed fee for month 10, read from D of the same row.
            worksheet.Range["Y3"].FormulaLocal = "=(D3/12)*10";
            worksheet.Range["Y4"].FormulaLocal = "=(D4/12)*10";
            worksheet.Range["Y5"].FormulaLocal = "=(D5/12)*10";
            worksheet.Range["Y6"].FormulaLocal = "=(D6/12)*10";
            worksheet.Range["Y7"].FormulaLocal = "=(D7/12)*10";
            worksheet.Range["Y8"].FormulaLocal = "=(D8/12)*10";
            worksheet.Range["Y9"].FormulaLocal = "=(D9/12)*10";
            worksheet.Range["Y10"].FormulaLocal = "=(D10/12)*10";
            worksheet.Range["Y11"].FormulaLocal = "=(D11/12)*10";
            worksheet.Range["Y12"].FormulaLocal = "=(D12/12)*10";

            // Fórmulas para LIMITE INF11
            worksheet.Range["Z2"].FormulaLocal = "=(B2/12)*11";
            // Month 11, the last one computed by division. Z3 = 8952.50/12*11 = 8,206.4583...,
            // shown as 8,206.46.
            worksheet.Range["Z3"].FormulaLocal = "=(B3/12)*11";
            worksheet.Range["Z4"].FormulaLocal = "=(B4/12)*11";
            worksheet.Range["Z5"].FormulaLocal = "=(B5/12)*11";
            worksheet.Range["Z6"].FormulaLocal = "=(B6/12)*11";
            worksheet.Range["Z7"].FormulaLocal = "=(B7/12)*11";
            worksheet.Range["Z8"].FormulaLocal = "=(B8/12)*11";
            worksheet.Range["Z9"].FormulaLocal = "=(B9/12)*11";
            worksheet.Range["Z10"].FormulaLocal = "=(B10/12)*11";
            worksheet.Range["Z11"].FormulaLocal = "=(B11/12)*11";
            worksheet.Range["Z12"].FormulaLocal = "=(B12/12)*11";

            // Fórmulas para CUOTA FIJA11
            worksheet.Range["AA2"].FormulaLocal = "=(D2/12)*11";
            // Fixed fee for month 11. It is the last column built as D/12*k.
            worksheet.Range["AA3"].FormulaLocal = "=(D3/12)*11";
            worksheet.Range["AA4"].FormulaLocal = "=(D4/12)*11";
            worksheet.Range["AA5"].FormulaLocal = "=(D5/12)*11";
            worksheet.Range["AA6"].FormulaLocal = "=(D6/12)*11";
            worksheet.Range["AA7"].FormulaLocal = "=(D7/12)*11";
            worksheet.Range["AA8"].FormulaLocal = "=(D8/12)*11";
            worksheet.Range["AA9"].FormulaLocal = "=(D9/12)*11";
            worksheet.Range["AA10"].FormulaLocal = "=(D10/12)*11";
            worksheet.Range["AA11"].FormulaLocal = "=(D11/12)*11";
            worksheet.Range["AA12"].FormulaLocal = "=(D12/12)*11";

            // Fórmulas para LIMITE INF12
            worksheet.Range["AB2"].FormulaLocal = "=(B2)";
            // Month 12 refers to B directly instead of (B/12)*12. The result is arithmetically the
            // same and reproduces the source exactly with no division step: AB3 = 8,952.50 and
            // AB12 = 4,511,707.38.
            worksheet.Range["AB3"].FormulaLocal = "=(B3)";
            worksheet.Range["AB4"].FormulaLocal = "=(B4)";
            worksheet.Range["AB5"].FormulaLocal = "=(B5)";
            worksheet.Range["AB6"].FormulaLocal = "=(B6)";
            worksheet.Range["AB7"].FormulaLocal = "=(B7)";
            worksheet.Range["AB8"].FormulaLocal = "=(B8)";
            worksheet.Range["AB9"].FormulaLocal = "=(B9)";
            worksheet.Range["AB10"].FormulaLocal = "=(B10)";
            worksheet.Range["AB11"].FormulaLocal = "=(B11)";
            worksheet.Range["AB12"].FormulaLocal = "=(B12)";

            // Fórmulas para CUOTA FIJA12
            worksheet.Range["AC2"].FormulaLocal = "=(D2)";
            // Like AB, the month-12 fixed fee copies D as is, so AC12 = 1,414,947.85 and AC2 = 0,
            // shown as .00.
            worksheet.Range["AC3"].FormulaLocal = "=(D3)";
            worksheet.Range["AC4"].FormulaLocal = "=(D4)";
            worksheet.Range["AC5"].FormulaLocal = "=(D5)";
            worksheet.Range["AC6"].FormulaLocal = "=(D6)";
            worksheet.Range["AC7"].FormulaLocal = "=(D7)";
            worksheet.Range["AC8"].FormulaLocal = "=(D8)";
            worksheet.Range["AC9"].FormulaLocal = "=(D9)";
            worksheet.Range["AC10"].FormulaLocal = "=(D10)";
            worksheet.Range["AC11"].FormulaLocal = "=(D11)";
            // This is the last formula written. Right after it, all of A2:AC12, constants and
            // formulas alike, is marked FormulaHidden. Excel applies that flag only while the
            // sheet is protected, and that step is not part of this method.
            worksheet.Range["AC12"].FormulaLocal = "=(D12)";

            // Ocultar fórmulas
            worksheet.Range["A2:AC12"].FormulaHidden = true;
        }
    }
}
