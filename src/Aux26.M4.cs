/*
 * Fills fixed cells of h26 with Spanish-locale Excel SUMIFS formulas (SUMAR.SI.CONJUNTO) that
 * total CFDIN columns over rows 2 to a last row taken from h5 cell AP1. For each source column,
 * column C or D totals rows whose CFDIN column AM equals 4, and column E or F totals rows whose AM
 * lies strictly between 0 and 5. Rows 5 to 14 use pairs of source columns and end with a total row
 * and a remainder row. Rows 15 to 24 repeat this with single columns in C and E only. A few cells
 * are then reset to zero.
 */
namespace RENRALIN
{
    using System;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;
    using Office = Microsoft.Office.Core;
    using Microsoft.Office.Tools.Excel;
    using System.Data.OleDb;

    partial class Aux26
    {



        /// <summary>
        /// Each formula is written through FormulaLocal, so the Spanish function names and the
        /// comma separators are read in the running Excel's own locale, and the sheet name CFDIN
        /// must exist in the workbook. Running the method again rebuilds the same formulas with the
        /// current AP1 value.
        /// </summary>
        public void M4()
        {
            string lastRow = "";
            // The content of AP1 is concatenated as text straight into every range end, so it must
            // be a plain row number. When AP1 is empty, the fallback "2" makes each range a single
            // row, for example CFDIN!M2:M2.
            if (h5.Range["AP1"].Value != null)
            {
                lastRow = h5.Range["AP1"].Value.ToString();
            }
            else
            {
                lastRow = "2";
            }




            // With AP1 = 150, C5 becomes =SUMAR.SI.CONJUNTO(CFDIN!M2:M150,CFDIN!AM2:AM150,4). In
            // each row from 5 to 12, C and D read two neighbouring CFDIN columns, and the next row
            // moves two columns to the right (M/N, O/P, and so on).
            h26.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            // The two criteria on the same AM range combine with AND, so only values 1 to 4 pass
            // when AM holds integers. Because 4 is in that range, E and F also include the rows
            // that C and D count. For AM values 1, 3, 4 and 6, C sums only the row with 4, E sums
            // the rows with 1, 3 and 4, and the row with 6 is in neither.
            h26.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";


            // Row 12 is the last pair, columns AA/AB. The pairs for rows 5 to 12 cover M through
            // AB with no gaps.
            h26.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            // Each remainder is the row 14 total minus rows 5 to 12. For example, C14 = 1000 and
            // SUM(C5:C12) = 900 give C13 = 100. Writing this before row 14 is harmless, because
            // Excel recalculates once C14 gets its formula.
            h26.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
            h26.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
            h26.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
            h26.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";

            // The totals come from CFDIN columns K and L, under the same AM criteria as the rows
            // above.
            h26.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";


            // Row 15 and the block below it fill only columns C and E. D, F and row 16 are left
            // untouched.
            h26.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";


            // Rows 17 to 22 read CFDIN columns AE, AD, AF, AG, AH and AI in that order, so AE
            // comes before AD.
            h26.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";
            h26.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            h26.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            // Same remainder rule as row 13, now against the row 24 total from column AC.
            h26.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
            h26.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";

            h26.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",4)";
            h26.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<5\")";

            // These are literal zeros, not formulas, so any earlier content in F26, C29 and C30 is
            // overwritten each time the method runs.
            h26.Range["F26"].Value = 0;
            h26.Range["C29"].Value = 0;
            h26.Range["C30"].Value = 0;
        }

    }
}
