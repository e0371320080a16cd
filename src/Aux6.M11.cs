/*
 * Fills cells of h6 with Excel formulas in the Spanish-locale spelling (SUMAR.SI.CONJUNTO for
 * SUMIFS, SUMA for SUM) that total columns of the CFDIN sheet, filtered on its column AM. The row
 * bound for every range comes from cell AP1 of h5, read once at the start. Cells in columns C and
 * D total the rows whose AM equals 11, while E and F use the wider AM filter. Rows 13 and 23 hold
 * a remainder, which is a total row minus the itemised rows above it. Three cells are then
 * overwritten with zero.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml.Linq;
using System.Resources;
using Microsoft.Office.Interop.Excel;
namespace RENRALIN
{
    partial class Aux6
    {
        /// <summary>
        /// Writes only formulas and constants, so the figures are computed by Excel on
        /// recalculation. Because FormulaLocal is used, each string is parsed in Excel's user
        /// language, and these Spanish function names and comma separators must be accepted by it.
        /// </summary>
        public void M11()
        {
            // Declared dynamic because Range.Value returns whatever type the cell holds, such as a
            // double for a number or a string for text.
            dynamic lastRowValue;
            // An empty AP1 gives null and falls back to "2". That makes every range a single row,
            // for example CFDIN!M2:M2.
            if ((h5.Range["AP1"].Value != null))
            {
                // Example: if AP1 holds 150, ToString gives "150" and each range becomes rows 2
                // through 150, such as CFDIN!M2:M150. Row 1 is left out of every range.
                lastRowValue = h5.Range["AP1"].Value.ToString();
            }
            else
            {
                lastRowValue = "2";
            }
            // Both branches store a string, so this runtime conversion from dynamic to string
            // succeeds.
            string lastRow = lastRowValue;
            // Rows 5 to 12 each read a pair of adjacent CFDIN columns: M/N, O/P, Q/R, S/T, U/V,
            // W/X, Y/Z and AA/AB. The first column of the pair goes to C and E, and the second
            // goes to D and F.
            h6.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            // The ">0" and "<12" pair keeps AM values above 0 and below 12, so E/F take months 1
            // through 11, the year to date, while C/D take month 11 alone.
            h6.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            // F5 follows the same pattern for column N, and the same pairing holds for every row
            // down to 12.
            h6.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            // Remainder row. Example: if C14 is 1000 and C5:C12 sum to 900, C13 shows 100. C14 is
            // written after this line, which works because Excel resolves the reference at
            // calculation time, not at assignment.
            h6.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
            h6.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
            h6.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
            h6.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";
            // Row 14 is the total that row 13 subtracts from. It takes CFDIN columns K and L with
            // the same two filters as rows 5 to 12.
            h6.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            // From row 15 on, only columns C and E are written, each from a single CFDIN column. D
            // and F in these rows keep whatever they held before.
            h6.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            // The mapping is not alphabetical: row 17 reads AE, row 18 reads AD, and rows 19 to 22
            // read AF through AI. Keep the order if rows are added or moved.
            h6.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            h6.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            // Same remainder scheme as row 13. Here row 24 is the total and rows 17 to 22 are the
            // items subtracted from it.
            h6.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
            h6.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";
            // Row 24 takes CFDIN column AC, which is not used by rows 17 to 22.
            h6.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",11)";
            h6.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<12\")";
            // These assignments set constant values, replacing any formula or earlier value in
            // F26, C29 and C30.
            h6.Range["F26"].Value = 0;
            h6.Range["C29"].Value = 0;
            h6.Range["C30"].Value = 0;
        }
    }
}
