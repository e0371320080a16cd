/*
 * Fills a summary block on the h26 sheet with conditional-sum formulas over the CFDIN sheet, with
 * every range ending at a row number read from cell AP1 of h5. M8 first works out that last row.
 * It then writes pairs of formulas: columns C and D sum rows whose CFDIN column AM equals 8, and
 * columns E and F sum rows whose AM lies strictly between 0 and 9. Rows 13 and 23 hold balancing
 * formulas that subtract the itemized rows above them from the totals below them. The method ends
 * by writing zero into three cells.
 */
namespace RENRALIN
{
    using System;
    using System.Windows.Forms;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    internal partial class Aux26 {
        /// <summary>
        /// Each call rebuilds every formula from the current AP1 value. Rerunning M8 after CFDIN
        /// grows widens all ranges to the new last row, and it overwrites any manual edits in these
        /// cells.
        /// </summary>
        public void M8() {
            // The AP1 value's text is spliced verbatim into every range address, so AP1 must hold
            // a plain row number for the formulas to parse.
            object lastRowValue = h5.get_Range("AP1", Type.Missing).Value;
            // An empty AP1 comes back as null, and calling ToString on it would throw. The
            // fallback "2" keeps every range valid but limits it to the single data row 2, just
            // below the CFDIN header row.
            string lastRow = lastRowValue != null ? lastRowValue.ToString() : "2";
            // FormulaLocal parses the text in the user's Excel language, so the Spanish function
            // names SUMAR.SI.CONJUNTO and SUMA must match the installed locale. Example: if AP1
            // holds 150, C5 becomes =SUMAR.SI.CONJUNTO(CFDIN!M2:M150,CFDIN!AM2:AM150,8).
            this.h26.get_Range("C5", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("D5", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            // Both criteria on AM must hold at once, so a row with AM equal to 8 also passes here,
            // and E5 includes everything C5 sums. Example: AM values 3, 8, 0 with M values 10, 20,
            // 5 give C5 = 20 and E5 = 30. The row with AM 0 is excluded from both.
            this.h26.get_Range("E5", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("F5", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            // Rows 5 to 12 step two CFDIN columns per row: M/N, O/P, Q/R and so on up to AA/AB.
            // Column C or E reads the first column of each pair, and column D or F reads the
            // second.
            this.h26.get_Range("C6", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("D6", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E6", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("F6", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C7", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("D7", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E7", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("F7", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C8", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("D8", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E8", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("F8", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C9", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("D9", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E9", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("F9", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C10", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("D10", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E10", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("F10", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C11", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("D11", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E11", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("F11", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C12", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("D12", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E12", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("F12", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            // Row 13 is the remainder of the total in row 14 after the itemized rows 5 to 12.
            // Example: C14 = 100 and SUMA(C5:C12) = 90 give C13 = 10. Row 14 is written after this
            // formula, which is fine because Excel resolves the reference when it recalculates.
            this.h26.get_Range("C13", Type.Missing).FormulaLocal = "=C14-SUMA(C5:C12)";
            this.h26.get_Range("D13", Type.Missing).FormulaLocal = "=D14-SUMA(D5:D12)";
            this.h26.get_Range("E13", Type.Missing).FormulaLocal = "=E14-SUMA(E5:E12)";
            this.h26.get_Range("F13", Type.Missing).FormulaLocal = "=F14-SUMA(F5:F12)";
            // The totals come from CFDIN columns K and L, using the same AM filters as the rows
            // above.
            this.h26.get_Range("C14", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("D14", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E14", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("F14", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            // Row 15 and rows 17 to 24 get formulas only in columns C and E. Each one sums a
            // single CFDIN column, so there is no second column for D or F.
            this.h26.get_Range("C15", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E15", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            // Rows 17 to 22 read AE, AD, AF, AG, AH and AI in that order, with AE placed before
            // AD. Any change to the layout must keep this row-to-column mapping.
            this.h26.get_Range("C17", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E17", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C18", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E18", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C19", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E19", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C20", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E20", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C21", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E21", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            this.h26.get_Range("C22", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E22", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            // This is the second balancing row. It gives the part of the row 24 total that rows 17
            // to 22 do not account for, for example C24 = 50 and SUMA(C17:C22) = 45 give C23 = 5.
            this.h26.get_Range("C23", Type.Missing).FormulaLocal = "=C24-SUMA(C17:C22)";
            this.h26.get_Range("E23", Type.Missing).FormulaLocal = "=E24-SUMA(E17:E22)";
            // The row 24 totals come from CFDIN column AC.
            this.h26.get_Range("C24", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",8)";
            this.h26.get_Range("E24", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<9\")";
            // These three cells get the number 0 as a constant value, not a formula, which
            // replaces whatever the cell held before.
            this.h26.get_Range("F26", Type.Missing).Value = 0;
            this.h26.get_Range("C29", Type.Missing).Value = 0;
            this.h26.get_Range("C30", Type.Missing).Value = 0;
        }
    }
}
