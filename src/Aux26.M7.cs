/*
 * Fills a fixed summary grid in h26 with live Excel formulas that total columns of the CFDIN
 * sheet, using the row count read from cell AP1 of h5 as the bottom of every range. In each summed
 * row, columns C and D count only CFDIN rows whose AM value is 7, and columns E and F count rows
 * whose AM value lies above 0 and below 8. Two blocks are built this way, and each ends with a
 * remainder row worked out from a total row. M7 keeps no state of its own: it only reads h5 and
 * writes h26, and it finishes by setting three cells to zero.
 */
namespace RENRALIN
{
    using Excel = Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Tools.Excel;
    using System.Windows.Forms;
    using System.Windows;
    using System.Media;
    using System;
    using XlFileFormat = Microsoft.Office.Interop.Excel.XlFileFormat;
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;

    internal partial class Aux26
    {
        public void M7()
        {
            // AP1 supplies the last data row, and its value is turned into text and spliced into
            // every range. A numeric 150 gives "150" and ranges such as M2:M150, while an empty
            // AP1 (null) falls back to "2", which shrinks every range to row 2 alone. Every range
            // starts at row 2, so row 1 of CFDIN is never summed.
            string lastRow = h5.get_Range("AP1").get_Value(System.Type.Missing) != null
                ? h5.get_Range("AP1").get_Value(System.Type.Missing).ToString()
                : "2";

            // FormulaLocal reads the text in the user's Excel language, so the Spanish names
            // SUMAR.SI.CONJUNTO and SUMA resolve only there. The Formula property expects English
            // names. C and D use a single criterion, AM equal to 7; here CFDIN column M feeds C
            // and N feeds D.
            h26.get_Range("C5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("D5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            // E and F use two criteria on AM, above 0 and below 8. With whole-number AM values
            // this covers 1 through 7, so these sums include the rows already counted in C and D.
            h26.get_Range("E5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";
            h26.get_Range("F5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            // Rows 5 to 12 step through CFDIN columns in pairs, M/N, O/P and so on through AA/AB.
            // The first column of each pair feeds C and E, and the second feeds D and F.
            h26.get_Range("C6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("D6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";
            h26.get_Range("F6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("D7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";
            h26.get_Range("F7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("D8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";
            h26.get_Range("F8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("D9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";
            h26.get_Range("F9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("D10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";
            h26.get_Range("F10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("D11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";
            h26.get_Range("F11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("D12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";
            h26.get_Range("F12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            // Row 13 holds the part of the row 14 total that rows 5 to 12 do not itemise. For
            // example, a total of 1000 with itemised rows adding up to 940 shows 60. These
            // formulas are set before row 14's, which works because Excel resolves the reference
            // when it recalculates.
            h26.get_Range("C13").FormulaLocal = "=C14-SUMA(C5:C12)";
            h26.get_Range("D13").FormulaLocal = "=D14-SUMA(D5:D12)";
            h26.get_Range("E13").FormulaLocal = "=E14-SUMA(E5:E12)";
            h26.get_Range("F13").FormulaLocal = "=F14-SUMA(F5:F12)";

            // Row 14 is the first block's total, from CFDIN column K (into C and E) and L (into D
            // and F).
            h26.get_Range("C14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("D14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";
            h26.get_Range("F14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            // From here on only C and E are written, so D and F of these rows keep whatever they
            // already held. Row 16 is not touched.
            h26.get_Range("C15").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E15").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            // Rows 17 to 22 itemise the second block from CFDIN columns AE, AD, AF, AG, AH and AI,
            // in that order.
            h26.get_Range("C17").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E17").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C18").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E18").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C19").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E19").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C20").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E20").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C21").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E21").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            h26.get_Range("C22").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E22").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            // This uses the same remainder rule as row 13: the row 24 total minus rows 17 to 22,
            // in C and E only.
            h26.get_Range("C23").FormulaLocal = "=C24-SUMA(C17:C22)";
            h26.get_Range("E23").FormulaLocal = "=E24-SUMA(E17:E22)";

            // Row 24 is the second block's total, taken from CFDIN column AC.
            h26.get_Range("C24").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",7)";
            h26.get_Range("E24").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<8\")";

            // These three cells get a plain value of 0, not a formula, which replaces any earlier
            // content. Type.Missing leaves the optional value-type argument at its default.
            h26.get_Range("F26").set_Value(System.Type.Missing, 0);
            h26.get_Range("C29").set_Value(System.Type.Missing, 0);
            h26.get_Range("C30").set_Value(System.Type.Missing, 0);
        }
    }
}
