/*
 * Builds a summary grid on sheet h6 by writing Spanish-language SUMIFS formulas that total columns
 * of the CFDIN sheet, from row 2 down to a last row read from cell AP1 of h5. In each summary row,
 * columns C and D total CFDIN rows whose AM value equals 9, and columns E and F total rows whose
 * AM value is greater than 0 and less than 10. Rows 13 and 23 hold what is left of a total row
 * after subtracting the rows above it. No sums are computed in C#; Excel evaluates the formulas,
 * and CFDIN rows below the stored last row stay out of every range until M9 runs again with an
 * updated AP1.
 */
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Excel.Extensions;

namespace RENRALIN
{
    partial class Aux6
    {
        /// <summary>
        /// h5 and h6 must already refer to sheets, and the workbook needs a sheet named CFDIN
        /// because the formulas name it. FormulaLocal reads formulas in the user's Excel language,
        /// so these strings expect Spanish function names with commas between arguments.
        /// </summary>
        public void M9()
        {
            // AP1 is taken as the last data row of CFDIN, and its text is appended to each range
            // end. A value of 150 gives ranges such as CFDIN!M2:M150. When AP1 is empty, the
            // fallback "2" limits every range to row 2 alone, so each sum covers one cell.
            string guuid = h5.get_Range("AP1").Value != null ? h5.get_Range("AP1").Value.ToString() : "2";

            // Column C sums the first column of a CFDIN pair and D sums the second, both filtered
            // on AM equal to 9. The pattern repeats through row 12, moving two CFDIN columns right
            // per row: from M/N here to AA/AB in row 12.
            h6.get_Range("C5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("D5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            // E and F reuse the source columns of C and D but apply two criteria on AM, greater
            // than 0 and less than 10, so rows with AM equal to 9 are counted in both halves. The
            // escaped quotes put the comparison operators inside Excel string criteria.
            h6.get_Range("E5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";
            h6.get_Range("F5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";


            h6.get_Range("C6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("D6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";
            h6.get_Range("F6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            h6.get_Range("C7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("D7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";
            h6.get_Range("F7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            h6.get_Range("C8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("D8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";
            h6.get_Range("F8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";


            h6.get_Range("C9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("D9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";
            h6.get_Range("F9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            h6.get_Range("C10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("D10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";
            h6.get_Range("F10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            h6.get_Range("C11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("D11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";
            h6.get_Range("F11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            h6.get_Range("C12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("D12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";
            h6.get_Range("F12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            // Each cell is the row 14 total minus rows 5 to 12. It can refer to C14 before C14 is
            // written, because Excel resolves references at calculation time. Example: if C14
            // totals 1000 and C5:C12 sum to 940, C13 shows 60.
            h6.get_Range("C13").FormulaLocal = "=C14-SUMA(C5:C12)";
            h6.get_Range("D13").FormulaLocal = "=D14-SUMA(D5:D12)";
            h6.get_Range("E13").FormulaLocal = "=E14-SUMA(E5:E12)";
            h6.get_Range("F13").FormulaLocal = "=F14-SUMA(F5:F12)";

            // The totals come from CFDIN columns K and L, which sit before the M to AB block
            // summed in rows 5 to 12.
            h6.get_Range("C14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("D14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";
            h6.get_Range("F14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            // Aduanas
            h6.get_Range("C15").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            // Rows 15 and 17 to 24 fill only columns C and E, each from a single CFDIN column, so
            // D and F in those rows keep whatever they held before.
            h6.get_Range("E15").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            // ImpLocales
            h6.get_Range("C17").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E17").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            // Row 18 reads AD while row 17 above reads AE, so the source columns for rows 17 to 22
            // are not in letter order. Check each row's letters before changing one.
            h6.get_Range("C18").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E18").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            h6.get_Range("C19").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E19").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            h6.get_Range("C20").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E20").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            h6.get_Range("C21").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E21").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            h6.get_Range("C22").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E22").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            // These follow the remainder pattern of row 13: row 24 minus rows 17 to 22, for
            // columns C and E only.
            h6.get_Range("C23").FormulaLocal = "=C24-SUMA(C17:C22)";
            h6.get_Range("E23").FormulaLocal = "=E24-SUMA(E17:E22)";

            // Row 24 totals CFDIN column AC with the same two filters and is the base that row 23
            // subtracts from.
            h6.get_Range("C24").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + guuid + ",CFDIN!AM2:AM" + guuid + ",9)";
            h6.get_Range("E24").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + guuid + ",CFDIN!AM2:AM" + guuid + ",\">0\",CFDIN!AM2:AM" + guuid + ",\"<10\")";

            // F26, C29 and C30 are set to the constant 0 rather than a formula, replacing anything
            // they held, formulas included.
            h6.get_Range("F26").Value = 0;

            h6.get_Range("C29").Value = 0;
            h6.get_Range("C30").Value = 0;
        }
    }
}
