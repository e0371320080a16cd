/*
 * Builds a fixed lookup table on the worksheet named T1. It writes a header row and eleven
 * numbered rows (2 to 12), each holding a lower limit, upper limit, fixed fee and percentage in
 * columns B to E, followed by twelve pairs of derived columns from F to AC. Each derived pair
 * scales the row's lower limit (column B) and fixed fee (column D) by n/12 for n from 1 to 12, so
 * pair F/G holds one twelfth and pair AB/AC holds the full amounts. The derived cells are live
 * formulas, so a later edit to a value in B or D flows into every scaled copy in its row.
 * Everything happens in a single call with no shared state, and each call rewrites the same cells
 * with the same contents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    /// <summary>
    /// Declares no fields, so an instance carries nothing between calls; its work is done entirely
    /// through the Excel object model.
    /// </summary>
    class Aux15
    {
        /// <summary>
        /// Writes labels, constants, formulas and formats cell by cell, each assignment being a
        /// separate call into Excel. Nothing is returned; the result is the state of the sheet. Any
        /// earlier content in A1:AC12 is overwritten, while cells outside that block keep their
        /// values and only the widths of columns B to AC change.
        /// </summary>
        public void CargaT1()
        {
            
            
                // The sheet is looked up through Application, which resolves sheet names against
                // the active workbook. If that workbook has no sheet named T1, the indexer raises
                // a COM error and none of the writes below happen.
                Excel.Worksheet Tabla1 = Globals.ThisWorkbook.Application.Sheets["T1"];
                // This format covers only the derived block F2:AC12; columns B to E get their own
                // formats further down. With "#,###.00" a value below one loses its leading digit,
                // so F2, which works out to 0.01 / 12 ≈ 0.00083, displays as .00.
                Tabla1.Range["F2:AC12"].NumberFormat= "#,###.00"; //CON EL PUNTO POR SI NECESITA 2 DECIMALES 
                // Width 14 applies to the whole of columns B through AC, including rows below the
                // table, while column A keeps its existing width.
                Tabla1.Range["B:AC"].ColumnWidth = 14;
                // The header styling covers exactly A1:AC1, the 29 columns that receive a label
                // below.
                Tabla1.Range["A1:AC1"].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                Tabla1.Range["A1:AC1"].Interior.Color = Excel.XlRgbColor.rgbGray;
                Tabla1.Range["A1:AC1"].Font.Color = Excel.XlRgbColor.rgbWhite;
                // A1 sits above the row numbers in column A, while the data headings start at B1.
                Tabla1.Range["A1"].Value = "2026";
                // Columns B to E hold the base inputs. Every heading from F onward names one of
                // twelve pairs, LIMITE INFn over an n/12 share of column B and CUOTA FIJAn over
                // the same share of column D.
                Tabla1.Range["B1"].Value = "LIMITE INF";
                Tabla1.Range["C1"].Value = "LIMITE SUP";
                Tabla1.Range["D1"].Value = "CUOTA FIJA";
                Tabla1.Range["E1"].Value = "% EXCEDENTE";
                // Pairs advance two columns per step, so pair n starts at column 2n + 4, counting
                // A as 1. For example, n = 1 gives column 6 (F), and n = 12 gives column 28 (AB).
                Tabla1.Range["F1"].Value = "LIMITE INF1";
                Tabla1.Range["G1"].Value = "CUOTA FIJA1";
                Tabla1.Range["H1"].Value = "LIMITE INF2";
                Tabla1.Range["I1"].Value = "CUOTA FIJA2";
                Tabla1.Range["J1"].Value = "LIMITE INF3";
                Tabla1.Range["K1"].Value = "CUOTA FIJA3";
                Tabla1.Range["L1"].Value = "LIMITE INF4";
                Tabla1.Range["M1"].Value = "CUOTA FIJA4";
                Tabla1.Range["N1"].Value = "LIMITE INF5";
                Tabla1.Range["O1"].Value = "CUOTA FIJA5";
                Tabla1.Range["P1"].Value = "LIMITE INF6";
                Tabla1.Range["Q1"].Value = "CUOTA FIJA6";
                Tabla1.Range["R1"].Value = "LIMITE INF7";
                Tabla1.Range["S1"].Value = "CUOTA FIJA7";
                Tabla1.Range["T1"].Value = "LIMITE INF8";
                Tabla1.Range["U1"].Value = "CUOTA FIJA8";
                Tabla1.Range["V1"].Value = "LIMITE INF9";
                Tabla1.Range["W1"].Value = "CUOTA FIJA9";
                Tabla1.Range["X1"].Value = "LIMITE INF10";
                Tabla1.Range["Y1"].Value = "CUOTA FIJA10";
                Tabla1.Range["Z1"].Value = "LIMITE INF11";
                Tabla1.Range["AA1"].Value = "CUOTA FIJA11";
                // AB1 and AC1 head the twelfth pair, whose formulas copy B and D without any
                // scaling.
                Tabla1.Range["AB1"].Value = "LIMITE INF12";
                Tabla1.Range["AC1"].Value = "CUOTA FIJA12";

                // Column A numbers the eleven data rows 1 to 11, so sheet row k carries number k −
                // 1. Like every constant in this method, the number is passed to Value as a C#
                // string.
                Tabla1.Range["A2"].Value = "1";
                Tabla1.Range["A3"].Value = "2";
                Tabla1.Range["A4"].Value = "3";
                Tabla1.Range["A5"].Value = "4";
                Tabla1.Range["A6"].Value = "5";
                Tabla1.Range["A7"].Value = "6";
                Tabla1.Range["A8"].Value = "7";
                Tabla1.Range["A9"].Value = "8";
                Tabla1.Range["A10"].Value = "9";
                Tabla1.Range["A11"].Value = "10";
                Tabla1.Range["A12"].Value = "11";
                
                //VALORES LIMITE INFERIORES Y SUPERIORES
                Tabla1.Range["B2"].Value = "0.01";
                // The lower limits rise row by row, starting from 0.01 in B2. Each lower limit
                // sits one cent above the previous row's upper limit, for example C2 = 10135.11
                // and B3 = 10135.12, so consecutive ranges neither overlap nor leave a gap at
                // two-decimal precision.
                Tabla1.Range["B3"].Value = "10135.12";
                Tabla1.Range["B4"].Value = "86022.12";
                Tabla1.Range["B5"].Value = "151176.2";
                Tabla1.Range["B6"].Value = "175735.67";
                Tabla1.Range["B7"].Value = "210403.7";
                Tabla1.Range["B8"].Value = "424353.98";
                Tabla1.Range["B9"].Value = "668840.15";
                Tabla1.Range["B10"].Value = "1276925.99";
                Tabla1.Range["B11"].Value = "1702567.98";
                // B12 opens the last range, which is closed by C12 rather than by a following row.
                Tabla1.Range["B12"].Value = "5107703.93";

                // Uses the same "#,###.00" pattern as the derived block, so 5107703.93 displays as
                // 5,107,703.93 and 0.01 displays as .01.
                Tabla1.Range["B2:B12"].NumberFormat= "#,###.00"; 
                // No formula in this method reads the upper limits; only columns B and D feed the
                // derived pairs.
                Tabla1.Range["C2"].Value = "10135.11";
                Tabla1.Range["C3"].Value = "86022.11";
                Tabla1.Range["C4"].Value = "151176.19";
                Tabla1.Range["C5"].Value = "175735.66";
                Tabla1.Range["C6"].Value = "210403.69";
                Tabla1.Range["C7"].Value = "424353.97";
                Tabla1.Range["C8"].Value = "668840.14";
                Tabla1.Range["C9"].Value = "1276925.98";
                Tabla1.Range["C10"].Value = "1702567.97";
                Tabla1.Range["C11"].Value = "5107703.92";
                // C12 is the only upper limit with no following row to match. It is 12000000,
                // which displays as 12,000,000.00.
                Tabla1.Range["C12"].Value = "12000000";

                Tabla1.Range["C2:C12"].NumberFormat= "#,###.00"; 
                // The fixed fee is tied to the lower limit in the same row. In the 2 to 12 range
                // the fees rise steadily, from 0 up to 1601862.46.
                Tabla1.Range["D2"].Value = "0";
                // D3 holds the fee for the second row, and its month-1 share in G3 is 194.59 / 12
                // ≈ 16.22.
                Tabla1.Range["D3"].Value = "194.59";
                Tabla1.Range["D4"].Value = "5051.37";
                Tabla1.Range["D5"].Value = "12140.13";
                Tabla1.Range["D6"].Value = "16069.64";
                Tabla1.Range["D7"].Value = "22282.14";
                Tabla1.Range["D8"].Value = "67981.92";
                Tabla1.Range["D9"].Value = "125485.07";
                Tabla1.Range["D10"].Value = "307910.81";
                Tabla1.Range["D11"].Value = "444116.23";
                Tabla1.Range["D12"].Value = "1601862.46";

                // Under "#,###.00" the zero in D2 displays as .00 rather than 0.00.
                Tabla1.Range["D2:D12"].NumberFormat= "#,###.00"; 
                // Column E holds percentages as plain numbers (1.92 rather than 0.0192). It rises
                // from 1.92 in row 2 to 35 in row 12, and no formula in this method reads it.
                Tabla1.Range["E2"].Value = "1.92";
                Tabla1.Range["E3"].Value = "6.4";
                Tabla1.Range["E4"].Value = "10.88";
                Tabla1.Range["E5"].Value = "16";
                Tabla1.Range["E6"].Value = "17.92";
                Tabla1.Range["E7"].Value = "21.36";
                Tabla1.Range["E8"].Value = "23.52";
                Tabla1.Range["E9"].Value = "30";
                Tabla1.Range["E10"].Value = "32";
                Tabla1.Range["E11"].Value = "34";
                Tabla1.Range["E12"].Value = "35";

                // "###.00" has no thousands separator, which makes no visible difference here
                // because the largest value, 35, has two digits; 16 displays as 16.00.
                Tabla1.Range["E2:E12"].NumberFormat= "###.00"; 

                //VALORES DE LIMITE INFERIOR Y CUOTA FIJA 1 A 11 MESES
                Tabla1.Range["F2"].FormulaLocal = "=(B2/12)*1";
                // Each formula in column F divides the row's lower limit by 12 and multiplies by
                // the pair number, here 1, so F3 = 10135.12 / 12 ≈ 844.59. These formulas contain
                // only cell references, parentheses, / and *, with no function names, list
                // separators or decimal points, so FormulaLocal reads them the same under any
                // Excel language or regional setting.
                Tabla1.Range["F3"].FormulaLocal = "=(B3/12)*1";
                Tabla1.Range["F4"].FormulaLocal = "=(B4/12)*1";
                Tabla1.Range["F5"].FormulaLocal = "=(B5/12)*1";
                Tabla1.Range["F6"].FormulaLocal = "=(B6/12)*1";
                Tabla1.Range["F7"].FormulaLocal = "=(B7/12)*1";
                Tabla1.Range["F8"].FormulaLocal = "=(B8/12)*1";
                Tabla1.Range["F9"].FormulaLocal = "=(B9/12)*1";
                Tabla1.Range["F10"].FormulaLocal = "=(B10/12)*1";
                Tabla1.Range["F11"].FormulaLocal = "=(B11/12)*1";
                // F12 = 5107703.93 / 12 ≈ 425641.99, the largest value in column F.
                Tabla1.Range["F12"].FormulaLocal = "=(B12/12)*1";
            
                // Column G applies the same 1/12 share to the fixed fee in D, so G4 = 5051.37 / 12
                // ≈ 420.95. G2 stays 0 because D2 is 0.
                Tabla1.Range["G2"].FormulaLocal = "=(D2/12)*1";
                Tabla1.Range["G3"].FormulaLocal = "=(D3/12)*1";
                Tabla1.Range["G4"].FormulaLocal = "=(D4/12)*1";
                Tabla1.Range["G5"].FormulaLocal = "=(D5/12)*1";
                Tabla1.Range["G6"].FormulaLocal = "=(D6/12)*1";
                Tabla1.Range["G7"].FormulaLocal = "=(D7/12)*1";
                Tabla1.Range["G8"].FormulaLocal = "=(D8/12)*1";
                Tabla1.Range["G9"].FormulaLocal = "=(D9/12)*1";
                Tabla1.Range["G10"].FormulaLocal = "=(D10/12)*1";
                Tabla1.Range["G11"].FormulaLocal = "=(D11/12)*1";
                Tabla1.Range["G12"].FormulaLocal = "=(D12/12)*1";
            
                // Pair 2 doubles the share, so H3 = (10135.12 / 12) × 2 ≈ 1689.19. The division is
                // evaluated before the multiplication, and the result matches B3 × 2 / 12 apart
                // from floating-point rounding.
                Tabla1.Range["H2"].FormulaLocal = "=(B2/12)*2";
                Tabla1.Range["H3"].FormulaLocal = "=(B3/12)*2";
                Tabla1.Range["H4"].FormulaLocal = "=(B4/12)*2";
                Tabla1.Range["H5"].FormulaLocal = "=(B5/12)*2";
                Tabla1.Range["H6"].FormulaLocal = "=(B6/12)*2";
                Tabla1.Range["H7"].FormulaLocal = "=(B7/12)*2";
                Tabla1.Range["H8"].FormulaLocal = "=(B8/12)*2";
                Tabla1.Range["H9"].FormulaLocal = "=(B9/12)*2";
                Tabla1.Range["H10"].FormulaLocal = "=(B10/12)*2";
                Tabla1.Range["H11"].FormulaLocal = "=(B11/12)*2";
                Tabla1.Range["H12"].FormulaLocal = "=(B12/12)*2";
            
                Tabla1.Range["I2"].FormulaLocal = "=(D2/12)*2";
                Tabla1.Range["I3"].FormulaLocal = "=(D3/12)*2";
                Tabla1.Range["I4"].FormulaLocal = "=(D4/12)*2";
                Tabla1.Range["I5"].FormulaLocal = "=(D5/12)*2";
                Tabla1.Range["I6"].FormulaLocal = "=(D6/12)*2";
                Tabla1.Range["I7"].FormulaLocal = "=(D7/12)*2";
                Tabla1.Range["I8"].FormulaLocal = "=(D8/12)*2";
                Tabla1.Range["I9"].FormulaLocal = "=(D9/12)*2";
                Tabla1.Range["I10"].FormulaLocal = "=(D10/12)*2";
                Tabla1.Range["I11"].FormulaLocal = "=(D11/12)*2";
                Tabla1.Range["I12"].FormulaLocal = "=(D12/12)*2";
            
                // A multiplier of 3 gives one quarter of the base, so J3 = 10135.12 / 4 = 2533.78.
                Tabla1.Range["J2"].FormulaLocal = "=(B2/12)*3";
                Tabla1.Range["J3"].FormulaLocal = "=(B3/12)*3";
                Tabla1.Range["J4"].FormulaLocal = "=(B4/12)*3";
                Tabla1.Range["J5"].FormulaLocal = "=(B5/12)*3";
                Tabla1.Range["J6"].FormulaLocal = "=(B6/12)*3";
                Tabla1.Range["J7"].FormulaLocal = "=(B7/12)*3";
                Tabla1.Range["J8"].FormulaLocal = "=(B8/12)*3";
                Tabla1.Range["J9"].FormulaLocal = "=(B9/12)*3";
                Tabla1.Range["J10"].FormulaLocal = "=(B10/12)*3";
                Tabla1.Range["J11"].FormulaLocal = "=(B11/12)*3";
                Tabla1.Range["J12"].FormulaLocal = "=(B12/12)*3";
            
                // K3 = 194.59 / 4 ≈ 48.65.
                Tabla1.Range["K2"].FormulaLocal = "=(D2/12)*3";
                Tabla1.Range["K3"].FormulaLocal = "=(D3/12)*3";
                Tabla1.Range["K4"].FormulaLocal = "=(D4/12)*3";
                Tabla1.Range["K5"].FormulaLocal = "=(D5/12)*3";
                Tabla1.Range["K6"].FormulaLocal = "=(D6/12)*3";
                Tabla1.Range["K7"].FormulaLocal = "=(D7/12)*3";
                Tabla1.Range["K8"].FormulaLocal = "=(D8/12)*3";
                Tabla1.Range["K9"].FormulaLocal = "=(D9/12)*3";
                Tabla1.Range["K10"].FormulaLocal = "=(D10/12)*3";
                Tabla1.Range["K11"].FormulaLocal = "=(D11/12)*3";
                Tabla1.Range["K12"].FormulaLocal = "=(D12/12)*3";
            
                // A multiplier of 4 gives one third, so L3 = 10135.12 / 3 ≈ 3378.37.
                Tabla1.Range["L2"].FormulaLocal = "=(B2/12)*4";
                Tabla1.Range["L3"].FormulaLocal = "=(B3/12)*4";
                Tabla1.Range["L4"].FormulaLocal = "=(B4/12)*4";
                Tabla1.Range["L5"].FormulaLocal = "=(B5/12)*4";
                Tabla1.Range["L6"].FormulaLocal = "=(B6/12)*4";
                Tabla1.Range["L7"].FormulaLocal = "=(B7/12)*4";
                Tabla1.Range["L8"].FormulaLocal = "=(B8/12)*4";
                Tabla1.Range["L9"].FormulaLocal = "=(B9/12)*4";
                Tabla1.Range["L10"].FormulaLocal = "=(B10/12)*4";
                Tabla1.Range["L11"].FormulaLocal = "=(B11/12)*4";
                Tabla1.Range["L12"].FormulaLocal = "=(B12/12)*4";
            
                // Column M holds four twelfths of the fee in D, row by row.
                Tabla1.Range["M2"].FormulaLocal = "=(D2/12)*4";
                Tabla1.Range["M3"].FormulaLocal = "=(D3/12)*4";
                Tabla1.Range["M4"].FormulaLocal = "=(D4/12)*4";
                Tabla1.Range["M5"].FormulaLocal = "=(D5/12)*4";
                Tabla1.Range["M6"].FormulaLocal = "=(D6/12)*4";
                Tabla1.Range["M7"].FormulaLocal = "=(D7/12)*4";
                Tabla1.Range["M8"].FormulaLocal = "=(D8/12)*4";
                Tabla1.Range["M9"].FormulaLocal = "=(D9/12)*4";
                Tabla1.Range["M10"].FormulaLocal = "=(D10/12)*4";
                Tabla1.Range["M11"].FormulaLocal = "=(D11/12)*4";
                Tabla1.Range["M12"].FormulaLocal = "=(D12/12)*4";
            
                // N3 = 10135.12 × 5 / 12 ≈ 4222.97.
                Tabla1.Range["N2"].FormulaLocal = "=(B2/12)*5";
                Tabla1.Range["N3"].FormulaLocal = "=(B3/12)*5";
                Tabla1.Range["N4"].FormulaLocal = "=(B4/12)*5";
                Tabla1.Range["N5"].FormulaLocal = "=(B5/12)*5";
                Tabla1.Range["N6"].FormulaLocal = "=(B6/12)*5";
                Tabla1.Range["N7"].FormulaLocal = "=(B7/12)*5";
                Tabla1.Range["N8"].FormulaLocal = "=(B8/12)*5";
                Tabla1.Range["N9"].FormulaLocal = "=(B9/12)*5";
                Tabla1.Range["N10"].FormulaLocal = "=(B10/12)*5";
                Tabla1.Range["N11"].FormulaLocal = "=(B11/12)*5";
                Tabla1.Range["N12"].FormulaLocal = "=(B12/12)*5";
            
                // Column O holds five twelfths of the fee, so O2 stays 0 like every fee share in
                // row 2.
                Tabla1.Range["O2"].FormulaLocal = "=(D2/12)*5";
                Tabla1.Range["O3"].FormulaLocal = "=(D3/12)*5";
                Tabla1.Range["O4"].FormulaLocal = "=(D4/12)*5";
                Tabla1.Range["O5"].FormulaLocal = "=(D5/12)*5";
                Tabla1.Range["O6"].FormulaLocal = "=(D6/12)*5";
                Tabla1.Range["O7"].FormulaLocal = "=(D7/12)*5";
                Tabla1.Range["O8"].FormulaLocal = "=(D8/12)*5";
                Tabla1.Range["O9"].FormulaLocal = "=(D9/12)*5";
                Tabla1.Range["O10"].FormulaLocal = "=(D10/12)*5";
                Tabla1.Range["O11"].FormulaLocal = "=(D11/12)*5";
                Tabla1.Range["O12"].FormulaLocal = "=(D12/12)*5";
            
                // A multiplier of 6 gives half of the base, so P4 = 86022.12 / 2 = 43011.06.
                Tabla1.Range["P2"].FormulaLocal = "=(B2/12)*6";
                Tabla1.Range["P3"].FormulaLocal = "=(B3/12)*6";
                Tabla1.Range["P4"].FormulaLocal = "=(B4/12)*6";
                Tabla1.Range["P5"].FormulaLocal = "=(B5/12)*6";
                Tabla1.Range["P6"].FormulaLocal = "=(B6/12)*6";
                Tabla1.Range["P7"].FormulaLocal = "=(B7/12)*6";
                Tabla1.Range["P8"].FormulaLocal = "=(B8/12)*6";
                Tabla1.Range["P9"].FormulaLocal = "=(B9/12)*6";
                Tabla1.Range["P10"].FormulaLocal = "=(B10/12)*6";
                Tabla1.Range["P11"].FormulaLocal = "=(B11/12)*6";
                Tabla1.Range["P12"].FormulaLocal = "=(B12/12)*6";
            
                // Q12 = 1601862.46 / 2 = 800931.23.
                Tabla1.Range["Q2"].FormulaLocal = "=(D2/12)*6";
                Tabla1.Range["Q3"].FormulaLocal = "=(D3/12)*6";
                Tabla1.Range["Q4"].FormulaLocal = "=(D4/12)*6";
                Tabla1.Range["Q5"].FormulaLocal = "=(D5/12)*6";
                Tabla1.Range["Q6"].FormulaLocal = "=(D6/12)*6";
                Tabla1.Range["Q7"].FormulaLocal = "=(D7/12)*6";
                Tabla1.Range["Q8"].FormulaLocal = "=(D8/12)*6";
                Tabla1.Range["Q9"].FormulaLocal = "=(D9/12)*6";
                Tabla1.Range["Q10"].FormulaLocal = "=(D10/12)*6";
                Tabla1.Range["Q11"].FormulaLocal = "=(D11/12)*6";
                Tabla1.Range["Q12"].FormulaLocal = "=(D12/12)*6";
            
                // Column R holds seven twelfths of the lower limit; like every scaled column, it
                // recalculates on its own when B changes.
                Tabla1.Range["R2"].FormulaLocal = "=(B2/12)*7";
                Tabla1.Range["R3"].FormulaLocal = "=(B3/12)*7";
                Tabla1.Range["R4"].FormulaLocal = "=(B4/12)*7";
                Tabla1.Range["R5"].FormulaLocal = "=(B5/12)*7";
                Tabla1.Range["R6"].FormulaLocal = "=(B6/12)*7";
                Tabla1.Range["R7"].FormulaLocal = "=(B7/12)*7";
                Tabla1.Range["R8"].FormulaLocal = "=(B8/12)*7";
                Tabla1.Range["R9"].FormulaLocal = "=(B9/12)*7";
                Tabla1.Range["R10"].FormulaLocal = "=(B10/12)*7";
                Tabla1.Range["R11"].FormulaLocal = "=(B11/12)*7";
                Tabla1.Range["R12"].FormulaLocal = "=(B12/12)*7";
            
                Tabla1.Range["S2"].FormulaLocal = "=(D2/12)*7";
                Tabla1.Range["S3"].FormulaLocal = "=(D3/12)*7";
                Tabla1.Range["S4"].FormulaLocal = "=(D4/12)*7";
                Tabla1.Range["S5"].FormulaLocal = "=(D5/12)*7";
                Tabla1.Range["S6"].FormulaLocal = "=(D6/12)*7";
                Tabla1.Range["S7"].FormulaLocal = "=(D7/12)*7";
                Tabla1.Range["S8"].FormulaLocal = "=(D8/12)*7";
                Tabla1.Range["S9"].FormulaLocal = "=(D9/12)*7";
                Tabla1.Range["S10"].FormulaLocal = "=(D10/12)*7";
                Tabla1.Range["S11"].FormulaLocal = "=(D11/12)*7";
                Tabla1.Range["S12"].FormulaLocal = "=(D12/12)*7";
            
                // A multiplier of 8 gives two thirds, so T3 = 10135.12 × 8 / 12 ≈ 6756.75.
                Tabla1.Range["T2"].FormulaLocal = "=(B2/12)*8";
                Tabla1.Range["T3"].FormulaLocal = "=(B3/12)*8";
                Tabla1.Range["T4"].FormulaLocal = "=(B4/12)*8";
                Tabla1.Range["T5"].FormulaLocal = "=(B5/12)*8";
                Tabla1.Range["T6"].FormulaLocal = "=(B6/12)*8";
                Tabla1.Range["T7"].FormulaLocal = "=(B7/12)*8";
                Tabla1.Range["T8"].FormulaLocal = "=(B8/12)*8";
                Tabla1.Range["T9"].FormulaLocal = "=(B9/12)*8";
                Tabla1.Range["T10"].FormulaLocal = "=(B10/12)*8";
                Tabla1.Range["T11"].FormulaLocal = "=(B11/12)*8";
                Tabla1.Range["T12"].FormulaLocal = "=(B12/12)*8";
            
                Tabla1.Range["U2"].FormulaLocal = "=(D2/12)*8";
                Tabla1.Range["U3"].FormulaLocal = "=(D3/12)*8";
                Tabla1.Range["U4"].FormulaLocal = "=(D4/12)*8";
                Tabla1.Range["U5"].FormulaLocal = "=(D5/12)*8";
                Tabla1.Range["U6"].FormulaLocal = "=(D6/12)*8";
                Tabla1.Range["U7"].FormulaLocal = "=(D7/12)*8";
                Tabla1.Range["U8"].FormulaLocal = "=(D8/12)*8";
                Tabla1.Range["U9"].FormulaLocal = "=(D9/12)*8";
                Tabla1.Range["U10"].FormulaLocal = "=(D10/12)*8";
                Tabla1.Range["U11"].FormulaLocal = "=(D11/12)*8";
                Tabla1.Range["U12"].FormulaLocal = "=(D12/12)*8";
            
                // A multiplier of 9 gives three quarters, so V3 = 10135.12 × 0.75 = 7601.34.
                Tabla1.Range["V2"].FormulaLocal = "=(B2/12)*9";
                Tabla1.Range["V3"].FormulaLocal = "=(B3/12)*9";
                Tabla1.Range["V4"].FormulaLocal = "=(B4/12)*9";
                Tabla1.Range["V5"].FormulaLocal = "=(B5/12)*9";
                Tabla1.Range["V6"].FormulaLocal = "=(B6/12)*9";
                Tabla1.Range["V7"].FormulaLocal = "=(B7/12)*9";
                Tabla1.Range["V8"].FormulaLocal = "=(B8/12)*9";
                Tabla1.Range["V9"].FormulaLocal = "=(B9/12)*9";
                Tabla1.Range["V10"].FormulaLocal = "=(B10/12)*9";
                Tabla1.Range["V11"].FormulaLocal = "=(B11/12)*9";
                Tabla1.Range["V12"].FormulaLocal = "=(B12/12)*9";
            
                Tabla1.Range["W2"].FormulaLocal = "=(D2/12)*9";
                Tabla1.Range["W3"].FormulaLocal = "=(D3/12)*9";
                Tabla1.Range["W4"].FormulaLocal = "=(D4/12)*9";
                Tabla1.Range["W5"].FormulaLocal = "=(D5/12)*9";
                Tabla1.Range["W6"].FormulaLocal = "=(D6/12)*9";
                Tabla1.Range["W7"].FormulaLocal = "=(D7/12)*9";
                Tabla1.Range["W8"].FormulaLocal = "=(D8/12)*9";
                Tabla1.Range["W9"].FormulaLocal = "=(D9/12)*9";
                Tabla1.Range["W10"].FormulaLocal = "=(D10/12)*9";
                Tabla1.Range["W11"].FormulaLocal = "=(D11/12)*9";
                Tabla1.Range["W12"].FormulaLocal = "=(D12/12)*9";
            
                // Column X holds ten twelfths of the lower limit.
                Tabla1.Range["X2"].FormulaLocal = "=(B2/12)*10";
                Tabla1.Range["X3"].FormulaLocal = "=(B3/12)*10";
                Tabla1.Range["X4"].FormulaLocal = "=(B4/12)*10";
                Tabla1.Range["X5"].FormulaLocal = "=(B5/12)*10";
                Tabla1.Range["X6"].FormulaLocal = "=(B6/12)*10";
                Tabla1.Range["X7"].FormulaLocal = "=(B7/12)*10";
                Tabla1.Range["X8"].FormulaLocal = "=(B8/12)*10";
                Tabla1.Range["X9"].FormulaLocal = "=(B9/12)*10";
                Tabla1.Range["X10"].FormulaLocal = "=(B10/12)*10";
                Tabla1.Range["X11"].FormulaLocal = "=(B11/12)*10";
                Tabla1.Range["X12"].FormulaLocal = "=(B12/12)*10";
            
                Tabla1.Range["Y2"].FormulaLocal = "=(D2/12)*10";
                Tabla1.Range["Y3"].FormulaLocal = "=(D3/12)*10";
                Tabla1.Range["Y4"].FormulaLocal = "=(D4/12)*10";
                Tabla1.Range["Y5"].FormulaLocal = "=(D5/12)*10";
                Tabla1.Range["Y6"].FormulaLocal = "=(D6/12)*10";
                Tabla1.Range["Y7"].FormulaLocal = "=(D7/12)*10";
                Tabla1.Range["Y8"].FormulaLocal = "=(D8/12)*10";
                Tabla1.Range["Y9"].FormulaLocal = "=(D9/12)*10";
                Tabla1.Range["Y10"].FormulaLocal = "=(D10/12)*10";
                Tabla1.Range["Y11"].FormulaLocal = "=(D11/12)*10";
                Tabla1.Range["Y12"].FormulaLocal = "=(D12/12)*10";
            
                // Z12 = 5107703.93 × 11 / 12 ≈ 4682061.94, which displays as 4,682,061.94.
                Tabla1.Range["Z2"].FormulaLocal = "=(B2/12)*11";
                Tabla1.Range["Z3"].FormulaLocal = "=(B3/12)*11";
                Tabla1.Range["Z4"].FormulaLocal = "=(B4/12)*11";
                Tabla1.Range["Z5"].FormulaLocal = "=(B5/12)*11";
                Tabla1.Range["Z6"].FormulaLocal = "=(B6/12)*11";
                Tabla1.Range["Z7"].FormulaLocal = "=(B7/12)*11";
                Tabla1.Range["Z8"].FormulaLocal = "=(B8/12)*11";
                Tabla1.Range["Z9"].FormulaLocal = "=(B9/12)*11";
                Tabla1.Range["Z10"].FormulaLocal = "=(B10/12)*11";
                Tabla1.Range["Z11"].FormulaLocal = "=(B11/12)*11";
                Tabla1.Range["Z12"].FormulaLocal = "=(B12/12)*11";
            
                // AA is the last scaled fee column, so AA12 = 1601862.46 × 11 / 12 ≈ 1468373.92.
                Tabla1.Range["AA2"].FormulaLocal = "=(D2/12)*11";
                Tabla1.Range["AA3"].FormulaLocal = "=(D3/12)*11";
                Tabla1.Range["AA4"].FormulaLocal = "=(D4/12)*11";
                Tabla1.Range["AA5"].FormulaLocal = "=(D5/12)*11";
                Tabla1.Range["AA6"].FormulaLocal = "=(D6/12)*11";
                Tabla1.Range["AA7"].FormulaLocal = "=(D7/12)*11";
                Tabla1.Range["AA8"].FormulaLocal = "=(D8/12)*11";
                Tabla1.Range["AA9"].FormulaLocal = "=(D9/12)*11";
                Tabla1.Range["AA10"].FormulaLocal = "=(D10/12)*11";
                Tabla1.Range["AA11"].FormulaLocal = "=(D11/12)*11";
                Tabla1.Range["AA12"].FormulaLocal = "=(D12/12)*11";
            
            
                //VALORES DE LIMITE INFERIOR 1+ HACIA ATRAS A LIMITE INFERIOR
                Tabla1.Range["AB2"].FormulaLocal = "=(B2)";
                // Pair 12 would be (B/12)*12, which equals B, so AB refers to B directly. Like the
                // scaled columns, it still follows later edits to B.
                Tabla1.Range["AB3"].FormulaLocal = "=(B3)";
                Tabla1.Range["AB4"].FormulaLocal = "=(B4)";
                Tabla1.Range["AB5"].FormulaLocal= "=(B5)";
                Tabla1.Range["AB6"].FormulaLocal= "=(B6)";
                Tabla1.Range["AB7"].FormulaLocal= "=(B7)";
                Tabla1.Range["AB8"].FormulaLocal = "=(B8)";
                Tabla1.Range["AB9"].FormulaLocal = "=(B9)";
                Tabla1.Range["AB10"].FormulaLocal = "=(B10)";
                Tabla1.Range["AB11"].FormulaLocal = "=(B11)";
                Tabla1.Range["AB12"].FormulaLocal = "=(B12)";
            
                // AC does the same for the fee, so AC2:AC12 show the same values as D2:D12.
                Tabla1.Range["AC2"].FormulaLocal = "=(D2)";
                Tabla1.Range["AC3"].FormulaLocal = "=(D3)";
                Tabla1.Range["AC4"].FormulaLocal = "=(D4)";
                Tabla1.Range["AC5"].FormulaLocal= "=(D5)";
                Tabla1.Range["AC6"].FormulaLocal= "=(D6)";
                Tabla1.Range["AC7"].FormulaLocal= "=(D7)";
                Tabla1.Range["AC8"].FormulaLocal= "=(D8)";
                Tabla1.Range["AC9"].FormulaLocal= "=(D9)";
                Tabla1.Range["AC10"].FormulaLocal= "=(D10)";
                Tabla1.Range["AC11"].FormulaLocal= "=(D11)";
                Tabla1.Range["AC12"].FormulaLocal= "=(D12)";
                // The flag covers the whole block A2:AC12, including the constants and row
                // numbers, not just the formula cells. Excel applies hidden formulas only while
                // the sheet is protected, and this method itself does not protect the sheet.
                Tabla1.Range["A2:AC12"].FormulaHidden = true;
            
        }
    }
}
