/*
 * Builds a summary block of live Excel formulas on one worksheet. The totals are taken from the
 * rows of the CFDIN sheet. M1 reads a last-row number from cell AP1 of the sheet cast from h5. It
 * then writes conditional-sum formulas into the sheet cast from h6 through FormulaLocal, so the
 * Spanish function names SUMAR.SI.CONJUNTO and SUMA are read in the user's Excel language. Nothing
 * is summed in C#: Excel recalculates the cells whenever CFDIN changes, until M1 is called again
 * with a different last row.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Excel;
using System.Runtime.CompilerServices;

    
    
    
namespace RENRALIN
{
    internal partial class Aux6
    {

        /// <summary>
        /// Row e closes every CFDIN range, which always starts at row 2. Columns C and D sum only
        /// rows whose AM value equals 1. Columns E and F sum rows whose AM value is greater than 0
        /// and less than 2, so they also count values such as 0.5 or 1.5. Rows 5 to 12 read the
        /// source columns M to AB in pairs: C and E take M, O, Q and the rest, while D and F take
        /// N, P, R and the rest. Row 14 holds the K and L totals. Row 13 is row 14 minus rows 5 to
        /// 12, so it picks up whatever the listed columns miss. Rows 15 and 17 to 24 fill only C
        /// and E. Row 23 is likewise row 24 (column AC) minus rows 17 to 22. Last, F26, C29 and C30
        /// are set to the number 0.
        /// </summary>
        public void M1()
        {
            // AP1 is read twice, once for the null test and once for the text. An empty cell gives
            // "2", so every range shrinks to the single row 2 and the formulas stay valid. The
            // text goes into each reference unchanged, so AP1 must hold a whole row number. For
            // example, if AP1 holds 150, e becomes "150" and C5 gets
            // =SUMAR.SI.CONJUNTO(CFDIN!M2:M150,CFDIN!AM2:AM150,1). A value with a fraction, or any
            // other text, would produce a reference that Excel cannot parse.
            string e = (((Excel._Worksheet)h5).Range["AP1", Type.Missing].get_Value(Type.Missing) != null) ? ((Excel._Worksheet)h5).Range["AP1", Type.Missing].get_Value(Type.Missing).ToString() : "2";
            ((Excel._Worksheet)h6).Range["C5", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D5", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E5", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F5", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C7", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D7", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E7", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F7", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C8", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D8", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E8", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F8", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C9", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D9", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E9", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F9", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C10", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D10", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E10", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F10", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C11", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D11", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E11", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F11", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C12", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D12", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E12", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F12", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C13", Type.Missing].FormulaLocal = "=C14-SUMA(C5:C12)";
            ((Excel._Worksheet)h6).Range["D13", Type.Missing].FormulaLocal = "=D14-SUMA(D5:D12)";
            ((Excel._Worksheet)h6).Range["E13", Type.Missing].FormulaLocal = "=E14-SUMA(E5:E12)";
            ((Excel._Worksheet)h6).Range["F13", Type.Missing].FormulaLocal = "=F14-SUMA(F5:F12)";
            ((Excel._Worksheet)h6).Range["C14", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["D14", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E14", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F14", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C15", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E15", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C17", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E17", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C18", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E18", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C19", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E19", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C20", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E20", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C21", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E21", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C22", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E22", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["C23", Type.Missing].FormulaLocal = "=C24-SUMA(C17:C22)";
            ((Excel._Worksheet)h6).Range["E23", Type.Missing].FormulaLocal = "=E24-SUMA(E17:E22)";
            ((Excel._Worksheet)h6).Range["C24", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + e + ",CFDIN!AM2:AM" + e + ",1)";
            ((Excel._Worksheet)h6).Range["E24", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + e + ",CFDIN!AM2:AM" + e + ",\">0\",CFDIN!AM2:AM" + e + ",\"<2\")";
            ((Excel._Worksheet)h6).Range["F26", Type.Missing].set_Value(Type.Missing, 0);
            ((Excel._Worksheet)h6).Range["C29", Type.Missing].set_Value(Type.Missing, 0);
            ((Excel._Worksheet)h6).Range["C30", Type.Missing].set_Value(Type.Missing, 0);
        }
    }
}
