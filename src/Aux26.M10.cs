/*
 * Writes live formulas into cells of h26 that total columns of the CFDIN sheet under conditions on
 * its AM column, then sets three cells to zero. A single row bound read from AP1 of h5 ends every
 * CFDIN range, so each range runs from row 2 to that row. Columns C and D sum rows whose AM equals
 * 10, and columns E and F sum rows whose AM lies above 0 and below 11. Rows 13 and 23 are computed
 * in the sheet as a total minus its listed parts. Because the cells hold formulas, their results
 * recalculate when CFDIN changes, without calling this method again.
 */
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel.Extensions;
using System;

namespace RENRALIN
{
    internal partial class Aux26
    {
        public void M10()
        {
            // An empty AP1 falls back to "2", so every range shrinks to the single row 2 (for
            // example M2:M2) instead of producing an invalid reference such as M2:M. A numeric 150
            // in AP1 becomes "150", giving M2:M150. The text is inserted into the formulas as it
            // is.
            string lastRow = h5.Range["AP1", Type.Missing].Value != null ? h5.Range["AP1", Type.Missing].Value.ToString() : "2";
            // FormulaLocal parses the text using Excel's language settings, so the Spanish names
            // SUMAR.SI.CONJUNTO (SUMIFS) and SUMA (SUM) are used here. In each of rows 5 to 12, C
            // and E read the same odd CFDIN column (here M), and D and F read the column next to
            // it (here N). Worked example: take AM=10 with M=100, AM=5 with M=40, and AM=0 with
            // M=7. C5 gives 100 and E5 gives 140.
            h26.Range["C5", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!M2:M{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["D5", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!N2:N{lastRow},CFDIN!AM2:AM{lastRow},10)";
            // The two criteria on AM are joined with AND, so the range is exclusive at both ends.
            // A row with AM of 0 or 11 is left out, and AM of 10 is counted in both C and E.
            h26.Range["E5", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!M2:M{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["F5", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!N2:N{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C6", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!O2:O{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["D6", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!P2:P{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E6", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!O2:O{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["F6", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!P2:P{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C7", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["D7", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!R2:R{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E7", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["F7", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!R2:R{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C8", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!S2:S{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["D8", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!T2:T{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E8", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!S2:S{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["F8", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!T2:T{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C9", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!U2:U{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["D9", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!V2:V{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E9", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!U2:U{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["F9", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!V2:V{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C10", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!W2:W{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["D10", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!X2:X{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E10", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!W2:W{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["F10", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!X2:X{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C11", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["D11", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E11", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["F11", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            // The column pairs step two letters per row, from M/N in row 5 to AA/AB in row 12.
            // Changing a row's source means changing all four of its formulas together.
            h26.Range["C12", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["D12", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E12", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["F12", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            // This row is the remainder: the row 14 total minus the eight rows above it. For
            // example, C14=500 and C5:C12 summing to 420 gives C13=80. It goes negative if the
            // parts exceed the total. Writing it before row 14 is filled is harmless, because
            // Excel resolves the reference when it recalculates.
            h26.Range["C13", Type.Missing].FormulaLocal = "=C14-SUMA(C5:C12)";
            h26.Range["D13", Type.Missing].FormulaLocal = "=D14-SUMA(D5:D12)";
            h26.Range["E13", Type.Missing].FormulaLocal = "=E14-SUMA(E5:E12)";
            h26.Range["F13", Type.Missing].FormulaLocal = "=F14-SUMA(F5:F12)";
            // The totals come from columns K and L, which are separate from the part columns M to
            // AB. The remainder in row 13 therefore shows whatever the parts do not account for.
            h26.Range["C14", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!K2:K{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["D14", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!L2:L{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E14", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!K2:K{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["F14", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!L2:L{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            // Rows 15 and 17 to 24 fill only C and E, each from one CFDIN column. D and F are left
            // as they were in those rows.
            h26.Range["C15", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E15", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C17", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E17", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            // Source columns do not follow the row order here: row 17 reads AE, while row 18 reads
            // AD.
            h26.Range["C18", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E18", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C19", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E19", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C20", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E20", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C21", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E21", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            h26.Range["C22", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E22", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            // This is the same remainder pattern as row 13: the row 24 total from AC minus the
            // parts in rows 17 to 22, taken from AD to AI.
            h26.Range["C23", Type.Missing].FormulaLocal = "=C24-SUMA(C17:C22)";
            h26.Range["E23", Type.Missing].FormulaLocal = "=E24-SUMA(E17:E22)";
            h26.Range["C24", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC{lastRow},CFDIN!AM2:AM{lastRow},10)";
            h26.Range["E24", Type.Missing].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC{lastRow},CFDIN!AM2:AM{lastRow},\">0\",CFDIN!AM2:AM{lastRow},\"<11\")";
            // These cells receive the plain value 0, not a formula. They stay at zero until
            // something else writes to them.
            h26.Range["F26", Type.Missing].Value = 0;
            h26.Range["C29", Type.Missing].Value = 0;
            h26.Range["C30", Type.Missing].Value = 0;
        }
    }
}
