/*
 * Fills fixed cells of h6 with Spanish-locale SUMIFS formulas that total numeric columns of the
 * CFDIN sheet from row 2 down to a last row read from cell AP1 of h5, which defaults to row 2 when
 * AP1 is empty. Most totals appear twice: columns C and D keep only rows whose AM value is 7,
 * while E and F keep rows whose AM is above 0 and below 8. Rows 13 and 23 are derived as a total
 * minus its itemized lines, and three cells are reset to zero at the end.
 */
using Microsoft.Office.Interop.Excel;
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace RENRALIN
{
    partial class Aux6
    {
        /// <summary>	
        /// Auxiliar 6
        /// Formulas hoja CFDIN
        /// </summary>
        public void M7()
        {
            //Formulas auxiliar 6
            string periodo = h5.Range["AP1"].Value != null ? h5.Range["AP1"].Value.ToString() : "2";
            // FormulaLocal is parsed in the running Excel's interface language, so the Spanish
            // function name and the comma separators only work where that locale matches. The last
            // row is the text of periodo joined onto each range, so with the default "2" every
            // range covers only CFDIN row 2. C sums column M and D sums the next column, N, for
            // rows where AM equals 7.
            h6.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            // Both criteria on the same AM range must hold. A row with AM of 3 counts here but not
            // in C5, a row with AM of 7 counts in both, and a row with AM of 0 or 8 counts in
            // neither.
            h6.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            // Rows 6 through 12 repeat the row 5 pattern, each row moving two CFDIN columns to the
            // right, from O/P in row 6 to AA/AB in row 12.
            h6.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            // Row 13 holds the part of the row 14 total that rows 5 to 12 do not itemize. For
            // example, C14 of 1000 with C5:C12 summing to 900 gives C13 of 100. It can refer to
            // row 14 before that row is written because Excel resolves the dependency when it
            // recalculates, not in the order the cells are assigned.
            h6.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
            h6.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
            h6.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
            h6.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";
            // Row 14 totals CFDIN columns K and L under the same two AM filters and is the base
            // that row 13 subtracts from.
            h6.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            // From row 15 down only columns C and E are filled. Each CFDIN column gets the AM
            // equals 7 total and the AM above 0 and below 8 total, with no D or F counterpart.
            h6.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            // Rows 17 to 22 draw on AE, AD, AF, AG, AH and AI in that order, which is not
            // alphabetical, so the mapping from row to column has to be carried along if rows are
            // rearranged.
            h6.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            h6.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";
            // Row 23 applies the remainder rule of row 13 to the lower block: the AC total in row
            // 24 minus the items in rows 17 to 22.
            h6.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
            h6.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";
            h6.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + periodo + ",CFDIN!AM2:AM" + periodo + ",7)";
            h6.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + periodo + ",CFDIN!AM2:AM" + periodo + ",\">0\",CFDIN!AM2:AM" + periodo + ",\"<8\")";

            // These three cells get constant zeros instead of formulas, which replaces whatever
            // they held each time M7 runs.
            h6.Range["F26"].Value = 0;
            h6.Range["C29"].Value = 0;
            h6.Range["C30"].Value = 0;

        }
    }
}
