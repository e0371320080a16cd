/*
 * Writes a fixed layout of conditional-sum formulas into worksheet h6. Each formula adds up one
 * column of the CFDIN sheet, from row 2 to a last row read from cell AP1 of worksheet h5. Each
 * summed column comes in two variants: columns C and D count only CFDIN rows whose AM value equals
 * 3, while E and F count rows whose AM value is above 0 and below 4. Rows 13 and 23 hold
 * remainders taken from totals further down, and three cells are set to zero at the end. C#
 * computes nothing here; Excel evaluates the formulas.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace RENRALIN
{
    partial class Aux6
    {
        /// <summary>
        /// The method uses h5 and h6 directly, so both must already refer to worksheets when it is
        /// called.
        /// </summary>
        public void M3()
        {
            // e is the last CFDIN row in every range. If AP1 is null, e is "2", so each range
            // shrinks to the single row 2 (for example M2:M2). Otherwise the cell's text is
            // inserted as-is: AP1 = 150 gives M2:M150, so AP1 must hold a whole row number for the
            // formulas to parse.
            string e = h5.Range["AP1"].Value != null ? h5.Range["AP1"].Value.ToString() : "2";
            // FormulaLocal reads the text in the Excel user's language, so the Spanish names
            // SUMAR.SI.CONJUNTO (SUMIFS) and SUMA (SUM) must match that locale. C5 sums CFDIN
            // column M where AM equals 3, and D5 does the same for column N. Rows 5 to 12 repeat
            // this pattern with the column pairs O/P through AA/AB.
            h6.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + e + ",CFDIN!AM2:AM" + e + ",3)";
            // E and F require both criteria on AM at once, >0 and <4. A row with AM = 2 is counted
            // here but not in C/D, while a row with AM = 3 is counted in both.
            h6.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            // Row 13 is the part of the row 14 total that rows 5 to 12 do not cover: if C14 is
            // 1000 and C5:C12 add up to 850, C13 shows 150. C14 is written after this line, but
            // Excel recalculates dependent cells, so the write order does not matter.
            h6.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
            h6.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
            h6.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
            h6.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";
            // Row 14 totals columns K and L with the same two criteria sets, and rows 13 and 15
            // build on it.
            h6.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            // Row 15 and the block from row 17 to row 24 fill only columns C and E, each from a
            // single CFDIN column; D and F in these rows are left as they were.
            h6.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            h6.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            // Row 23 follows the same remainder rule as row 13: the row 24 total minus rows 17 to
            // 22.
            h6.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
            h6.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";
            // Row 24 sums CFDIN column AC, which is the total that row 23 subtracts from.
            h6.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + e + ",CFDIN!AM2:AM" + e + ",3)";
            h6.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<4\")";
            // These three cells get plain numeric zeros rather than formulas, replacing whatever
            // they held before.
            h6.Range["F26"].Value = 0;
            h6.Range["C29"].Value = 0;
            h6.Range["C30"].Value = 0;
        }
    }
}
