/*
 * Builds a summary block on sheet h6 by writing Excel formulas that total columns of the CFDIN
 * sheet, filtered on the values in column AM. The last data row comes from cell AP1 of sheet h5.
 * Every formula uses the same row range, 2 through that row. Formulas are written through
 * FormulaLocal, so SUMAR.SI.CONJUNTO and SUMA must parse in Excel's local language. The method
 * ends by writing a few literal zeros.
 */
using Microsoft.Office.Interop.Excel;


namespace RENRALIN
{
    internal partial class Aux6
    {
        /// <summary>
        /// Writes formulas and values only. Nothing is calculated in C#; Excel computes the results
        /// once the formulas are in place.
        /// </summary>
        public void M8()
        {
            // AP1 holds the last CFDIN row. If it holds 150, every range below becomes row 2 to
            // row 150, for example CFDIN!M2:M150. If AP1 is empty, the fallback "2" makes each
            // range cover only row 2.
            string filaAux = h5.Range["AP1"].Value != null ? h5.Range["AP1"].Value.ToString() : "2";

            // Rows 5 to 12 form a grid of column pairs: M/N feed row 5, O/P feed row 6, and so on
            // up to AA/AB for row 12. Columns C and D total the first and second column of the
            // pair, counting only rows where AM equals 8.
            h6.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            // Columns E and F total the same pair but use two criteria on AM: greater than 0 and
            // less than 9. A row with AM = 8 therefore counts in both C and E. A row with AM = 3
            // counts only in E. Rows with AM = 0 or AM = 9 count in neither.
            h6.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            // Row 13 is the remainder: the row 14 total minus everything already split out in rows
            // 5 to 12. Row 14 is written after this line, but Excel resolves the reference when it
            // recalculates, so the order of these assignments does not change the result.
            h6.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
            h6.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
            h6.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
            h6.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";
            // Row 14 holds the overall totals from CFDIN columns K and L, using the same AM
            // filters as the rows above. If K were 1000 and rows 5 to 12 summed to 900, C13 would
            // show 100.
            h6.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            // From row 15 on, only columns C (AM equal to 8) and E (AM between 0 and 9) are
            // filled. Each of these rows draws on a single CFDIN column.
            h6.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            // Rows 17 to 22 split the second block across CFDIN columns AE, AD, AF, AG, AH and AI,
            // in that sheet order.
            h6.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            h6.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            // Row 23 is the remainder for the second block: row 24 minus rows 17 to 22. It works
            // the same way as row 13 in the first block.
            h6.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
            h6.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";
            // Row 24 holds the second block's total, taken from CFDIN column AC with the same AM
            // filters.
            h6.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",8)";
            h6.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + filaAux + ",CFDIN!AM2:AM" + filaAux + ",\">0\",CFDIN!AM2:AM" + filaAux + ",\"<9\")";
            // These cells get literal zeros rather than formulas, so any earlier content in F26,
            // C29 and C30 is overwritten each time the method runs.
            h6.Range["F26"].Value = 0;
            h6.Range["C29"].Value = 0;
            h6.Range["C30"].Value = 0;
        }
    }
}
