/*
 * Writes SUMIFS formulas, using Spanish function names, into a fixed block of cells in h6. Each
 * formula totals one column of the CFDIN sheet from row 2 down to a last row read from cell AP1 of
 * h5. Every total is written twice. Columns C and D keep only rows whose AM value equals 5.
 * Columns E and F keep rows whose AM value is above 0 and below 6. Rows 13 and 23 hold difference
 * formulas that depend on the total rows 14 and 24. The method ends by putting constant zeros into
 * three cells.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Excel;
 
namespace RENRALIN
{
    partial class Aux6
    {
        /// <summary>
        /// Only formula text is written, and Excel computes the results. Later edits inside CFDIN
        /// rows 2..ar update on recalculation. A larger last row needs another call, because the
        /// bound is fixed into each formula string.
        /// </summary>
        public void M5()
        {
            // AP1 is turned into text and joined into every range address. For example, 150 gives
            // CFDIN!M2:M150. When AP1 is empty the fallback "2" makes each range the single row 2.
            string ar = h5.Range["AP1"].Value != null ? h5.Range["AP1"].Value.ToString() : "2";
            // FormulaLocal reads the text in the user's Excel language. SUMAR.SI.CONJUNTO and the
            // comma separators must therefore match that locale, or Excel rejects the formula.
            // Rows 5 to 12 pair adjacent CFDIN columns, M/N through AA/AB. The first column of
            // each pair goes to C and E, the second to D and F.
            h6.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            // Both criteria test the same AM range, and SUMIFS combines them with AND. The sum
            // therefore covers AM values above 0 and below 6. Rows with AM equal to 5 are counted
            // here as well as in column C.
            h6.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            // Gives whatever part of the row 14 total is not itemized in rows 5 to 12. For
            // example, C14 = 1000 and C5:C12 summing to 900 give C13 = 100. Excel resolves the
            // reference at calculation time, so writing row 14 afterwards is harmless.
            h6.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
            h6.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
            h6.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
            h6.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";
            // Row 14 totals CFDIN columns K and L under the same two AM filters. These are the
            // totals that row 13 subtracts from.
            h6.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            // Only C and E are filled from this row on, from a single CFDIN column. D and F on
            // these rows are left as they were.
            h6.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            // Rows 17 to 22 take one CFDIN column each: AE, AD, AF, AG, AH and AI in that order.
            h6.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            h6.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            // Same difference pattern as row 13, but against the row 24 total of CFDIN column AC.
            // A negative result means rows 17 to 22 add up to more than the total.
            h6.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
            h6.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";
            h6.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + ar + ",CFDIN!AM2:AM" + ar + ",5)";
            h6.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + ar + ",CFDIN!AM2:AM" + ar + ",\">0\",CFDIN!AM2:AM" + ar + ",\"<6\")";
            // These assignments replace any formula or value already in the three cells with the
            // number 0.
            h6.Range["F26"].Value = 0;
            h6.Range["C29"].Value = 0;
            h6.Range["C30"].Value = 0;
        }

    }
}
