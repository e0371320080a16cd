/*
 * Fills a fixed block of cells on the h6 worksheet with Excel conditional-sum formulas. The
 * formulas total columns of the CFDIN sheet, and every range ends at the row read from cell AP1 of
 * h5. FormulaLocal interprets each formula in the running Excel's locale, so the Spanish names
 * SUMAR.SI.CONJUNTO and SUMA and the comma separators are read there. Two filters on CFDIN column
 * AM recur: AM equal to 2, or AM greater than 0 and less than 3. Some rows are derived as
 * remainders of totals, and three cells are reset to zero at the end.
 */
using System;
using System.Runtime.CompilerServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    internal partial class Aux6
    {
        /// <summary>
        /// Each call overwrites the same cells, so calling it again after AP1 changes moves the end
        /// row of every range.
        /// </summary>
        public void M2()
        {
            // The AP1 value is converted to text and spliced in as the last row of each range,
            // which always starts at row 2. If AP1 holds 150, a range becomes M2:M150. If AP1 is
            // empty, the fallback "2" shrinks every range to the single row M2:M2.
            string lastRow = this.h5.get_Range("AP1", Type.Missing).Value != null ? this.h5.get_Range("AP1", Type.Missing).Value.ToString() : "2";
            // Rows 5 to 12 share one pattern. C and E sum the same CFDIN column, and D and F sum
            // the column next to it. C and D keep rows where AM is 2, while E and F keep rows
            // where AM is above 0 and below 3. Row 5 pairs M with N, row 6 pairs O with P, and so
            // on up to row 12 with AA and AB. With lastRow "150", C5 becomes
            // =SUMAR.SI.CONJUNTO(CFDIN!M2:M150,CFDIN!AM2:AM150,2).
            this.h6.get_Range("C5", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("D5", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            // The two conditions on AM must both hold. So an AM of 2 is counted in both C and E,
            // while an AM of 1 is counted only in E and F.
            this.h6.get_Range("E5", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("F5", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C6", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("D6", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E6", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("F6", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C7", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("D7", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E7", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("F7", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C8", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("D8", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E8", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("F8", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C9", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("D9", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E9", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("F9", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C10", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("D10", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E10", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("F10", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C11", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("D11", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E11", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("F11", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C12", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("D12", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E12", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("F12", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            // Row 13 holds what is left of the row 14 total after rows 5 to 12 are taken out. For
            // example, C14 of 1000 with C5:C12 summing 900 gives 100. Row 14 is written after this
            // line, but the order does not matter because Excel re-evaluates row 13 once row 14
            // has its formula.
            this.h6.get_Range("C13", Type.Missing).FormulaLocal = "=C14-SUMA(C5:C12)";
            this.h6.get_Range("D13", Type.Missing).FormulaLocal = "=D14-SUMA(D5:D12)";
            this.h6.get_Range("E13", Type.Missing).FormulaLocal = "=E14-SUMA(E5:E12)";
            this.h6.get_Range("F13", Type.Missing).FormulaLocal = "=F14-SUMA(F5:F12)";
            // Row 14 holds the totals under the same two AM filters: CFDIN column K for C and E,
            // and L for D and F.
            this.h6.get_Range("C14", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("D14", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E14", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("F14", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            // From here down, only columns C and E are filled. C uses the AM equals 2 filter and E
            // the AM between 0 and 3 filter. Row 16 is not written by this method.
            this.h6.get_Range("C15", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E15", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            // Rows 17 to 22 read CFDIN columns AE, AD, AF, AG, AH and AI, in that order, so row 17
            // uses AE and row 18 uses AD.
            this.h6.get_Range("C17", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E17", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C18", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E18", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C19", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E19", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C20", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E20", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C21", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E21", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            this.h6.get_Range("C22", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E22", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            // Row 23 works like row 13: it takes the row 24 total minus rows 17 to 22, in columns
            // C and E only.
            this.h6.get_Range("C23", Type.Missing).FormulaLocal = "=C24-SUMA(C17:C22)";
            this.h6.get_Range("E23", Type.Missing).FormulaLocal = "=E24-SUMA(E17:E22)";
            // Row 24 totals CFDIN column AC under the same two filters and is the base for the
            // remainder in row 23.
            this.h6.get_Range("C24", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",2)";
            this.h6.get_Range("E24", Type.Missing).FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<3\")";
            // These three cells get the constant 0 rather than a formula, replacing whatever they
            // held before.
            this.h6.get_Range("F26", Type.Missing).Value = 0;
            this.h6.get_Range("C29", Type.Missing).Value = 0;
            this.h6.get_Range("C30", Type.Missing).Value = 0;
        }
    }
    
}
