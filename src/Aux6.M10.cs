/*
 * Fills a fixed block of cells in the h6 worksheet with Excel formulas that total columns of a
 * sheet named CFDIN, using a last row number read from cell AP1 of h5. Each total is a conditional
 * sum keyed on CFDIN column AM. Columns C and D count only rows whose AM equals 10, while columns
 * E and F count rows whose AM is above 0 and below 11. Two rows hold remainders, computed as a
 * grand total minus the listed items, and three cells are reset to zero. No sums are worked out in
 * C#; Excel evaluates the formulas once they are written.
 */
using System;

namespace RENRALIN
{
    internal partial class Aux6
    {
        /// <summary>
        /// Writes the formulas row by row. In rows 5 to 12, each row reads one pair of CFDIN
        /// columns from M/N through AA/AB: C and E sum the first column, D and F the second. Row 14
        /// sums K/L the same way, and row 13 is row 14 minus rows 5 to 12. Rows 15 and 17 to 24
        /// fill only C and E. Row 23 is row 24 (from AC) minus rows 17 to 22. Row 13 can be written
        /// before row 14 because Excel recalculates from cell dependencies, not write order.
        /// FormulaLocal reads text in the user's Excel language, which is why the function names
        /// are Spanish.
        /// </summary>
        public void M10()
        {
            // AP1 supplies the last row of every CFDIN range, and it is concatenated into the
            // formula text without any check. For example, if AP1 holds 150, the ranges become
            // M2:M150, AM2:AM150 and so on. If AP1 is empty, get_Value returns null and the
            // fallback "2" narrows every range to row 2 alone. Row 1 is always left out of the
            // sums. The cell is read twice, once for the null test and once for ToString. Any
            // non-empty value is inserted as text, so a value that is not a row number produces
            // formulas that Excel will not accept.
            string vHojaColum = (((Microsoft.Office.Interop.Excel._Worksheet)h5).Range["AP1", Type.Missing].get_Value(Type.Missing) != null) ? ((Microsoft.Office.Interop.Excel._Worksheet)h5).Range["AP1", Type.Missing].get_Value(Type.Missing).ToString() : "2";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C5", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D5", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E5", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F5", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C7", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D7", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E7", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F7", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C8", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D8", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E8", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F8", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C9", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D9", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E9", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F9", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C10", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D10", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E10", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F10", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C11", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D11", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E11", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F11", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C12", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D12", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E12", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F12", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C13", Type.Missing].FormulaLocal = "=C14-SUMA(C5:C12)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D13", Type.Missing].FormulaLocal = "=D14-SUMA(D5:D12)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E13", Type.Missing].FormulaLocal = "=E14-SUMA(E5:E12)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F13", Type.Missing].FormulaLocal = "=F14-SUMA(F5:F12)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C14", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["D14", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E14", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F14", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C15", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E15", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C17", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E17", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C18", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E18", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C19", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E19", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C20", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E20", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C21", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E21", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C22", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E22", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C23", Type.Missing].FormulaLocal = "=C24-SUMA(C17:C22)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E23", Type.Missing].FormulaLocal = "=E24-SUMA(E17:E22)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C24", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",10)";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["E24", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + vHojaColum + ",CFDIN!AM2:AM" + vHojaColum + ",\">0\",CFDIN!AM2:AM" + vHojaColum + ",\"<11\")";
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["F26", Type.Missing].set_Value(Type.Missing, 0);
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C29", Type.Missing].set_Value(Type.Missing, 0);
            ((Microsoft.Office.Interop.Excel._Worksheet)h6).Range["C30", Type.Missing].set_Value(Type.Missing, 0);
        }
    }
}
