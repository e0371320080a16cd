/*
 * Builds a summary on sheet h6 from the data sheet CFDIN by writing Spanish-locale SUMIFS formulas
 * (SUMAR.SI.CONJUNTO) and SUM formulas (SUMA) through FormulaLocal. The last data row is read from
 * cell AP1 of h5 and used as the bottom of every CFDIN range. Column C (and D where written) sums
 * rows whose CFDIN column AM equals 4. Column E (and F where written) sums rows whose AM lies
 * strictly between 0 and 5. Rows 13 and 23 hold remainders of a total row minus its detail rows,
 * and a few cells are reset to 0.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;


namespace RENRALIN
{
    internal partial class Aux6
    {
        /// <summary>
        /// All ranges start at CFDIN row 2, so row 1 is left out as a header. Excel works out the
        /// formulas itself, so cells written here may refer to cells written later in the method.
        /// </summary>
        public void M4()
        {
            // Row number of the last CFDIN row, taken as text so it can be joined onto column
            // letters; for example 150 gives "CFDIN!M2:M150".
            string aa5;
            // Reads only whether AP1 holds something and then its text form. The value is not
            // checked as a row number.
            if (h5.Range["AP1"].Value != null)
            {
                aa5 = h5.Range["AP1"].Value.ToString();
            }
            else
            {
                // With AP1 empty every range becomes the single row 2, such as M2:M2.
                aa5 = "2";
            }
            // Because FormulaLocal is used, the function names and the comma argument separator
            // must match the workbook's local language and list separator settings. C and D take a
            // pair of next-door CFDIN columns (here M and N), each summed where AM equals 4.
            h6.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            // The two criteria on AM are joined with AND, so rows with AM of 1, 2, 3 or 4 are all
            // counted. The AM-equals-4 rows summed in C5 are a subset of these.
            h6.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            // Each following row moves two CFDIN columns to the right (O/P, Q/R, up to AA/AB in
            // row 12) and keeps the same four-formula pattern.
            h6.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            h6.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            h6.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            h6.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            h6.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            h6.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            h6.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            // Remainder of the total in row 14 that is not covered by detail rows 5 to 12. For
            // example, if C14 is 1000 and C5:C12 add up to 900, C13 shows 100.
            h6.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
            h6.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
            h6.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
            h6.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";

            // Totals for the block above, taken from CFDIN columns K and L with the same AM
            // criteria as the detail rows.
            h6.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            // From here on only columns C and E get formulas, one CFDIN column per row, and D and
            // F are not written.
            h6.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            // Detail rows 17 to 22 map to CFDIN columns AE, AD, AF, AG, AH and AI in that order.
            // They are not in alphabetical order.
            h6.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            h6.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";
            // Same remainder scheme as row 13: the total in row 24 minus detail rows 17 to 22.
            h6.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
            h6.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";
            // Total for the second block, taken from CFDIN column AC.
            h6.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",4)";
            h6.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + aa5 + ",CFDIN!AM2:AM" + aa5 + ",\">0\",CFDIN!AM2:AM" + aa5 + ",\"<5\")";

            // A plain value, not a formula, so whatever was in F26 before is overwritten with 0 on
            // every run.
            h6.Range["F26"].Value = 0;

            // C29 and C30 are also reset to the value 0 rather than worked out from CFDIN.
            h6.Range["C29"].Value = 0;
            h6.Range["C30"].Value = 0;
        }
    }
}
