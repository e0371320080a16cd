/*
 * Builds a block of spreadsheet formulas. M6 reads an end row from cell AP1 through h5, then
 * writes Spanish-locale SUMIFS formulas (SUMAR.SI.CONJUNTO, SUMA) through h6 that total CFDIN
 * columns from row 2 down to that row. Cells in columns C and D count only CFDIN rows whose column
 * AM equals 6. Cells in E and F count rows whose AM lies strictly between 0 and 7. Rows 13 and 23
 * hold remainders computed from other cells of the block, and F26 is set to zero at the end; Excel
 * does all the arithmetic, nothing is read back.
 */
using System.Linq.Expressions;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    internal partial class Aux6
    {
        /// <summary>
        /// AP1 is read only once, at the start, so its value at call time fixes every range below;
        /// changing AP1 afterwards does not update the formulas already written.
        /// </summary>
        public void M6()
        {
            // LastRow is kept as text because it is only spliced into range addresses such as
            // "M2:M" + LastRow.
            string LastRow;
            // An empty AP1 falls back to "2", so every range shrinks to the single row 2 (for
            // example CFDIN!M2:M2) instead of producing an address with no end row.
            if (h5.get_Range("AP1").Value == null)
            {
                LastRow = "2";
            }
            else
            {
                // A non-empty value is used exactly as ToString renders it, so a cell holding 150
                // yields ranges like CFDIN!M2:M150.
                LastRow = h5.get_Range("AP1").Value.ToString();
            }
            //Seccion I
            //Base imponible tasa (Total, IVA)
            h6.get_Range("C5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            // Each of rows 5 to 12 pairs two adjacent CFDIN columns: C and E sum the first of the
            // pair, D and F the second. The pair moves two columns per row, from M/N at row 5 to
            // AA/AB at row 12.
            h6.get_Range("D5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            // FormulaLocal makes Excel parse function names and separators in the user's locale.
            // The E and F cells apply two conditions on AM, ">0" and "<7", and both must hold. A
            // row with AM 6 passes both, so E and F always include what C and D sum. For example,
            // with AM values 6, 3, 0 and 7 in rows 2 to 5, C5 sums only row 2 of column M, while
            // E5 sums rows 2 and 3.
            h6.get_Range("E5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("F5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("C6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("D6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("F6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("C7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("D7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("F7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("C8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("D8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("F8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("C9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("D9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("F9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("C10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("D10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("F10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("C11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("D11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("F11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("C12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("D12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("F12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            // Row 13 is a remainder: row 14 minus the eight rows 5 to 12. If C14 is 1000 and
            // C5:C12 total 900, C13 shows 100. It points at row 14, which is written further down;
            // Excel resolves the reference once both cells hold formulas.
            h6.get_Range("C13").FormulaLocal = "=C14-SUMA(C5:C12)";
            h6.get_Range("D13").FormulaLocal = "=D14-SUMA(D5:D12)";
            h6.get_Range("E13").FormulaLocal = "=E14-SUMA(E5:E12)";
            h6.get_Range("F13").FormulaLocal = "=F14-SUMA(F5:F12)";
            //IVA trasladado
            h6.get_Range("C14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            // Row 14 draws on CFDIN columns K and L, which lie before the M to AB columns used by
            // rows 5 to 12.
            h6.get_Range("D14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            h6.get_Range("F14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            //IVA no acreditable
            h6.get_Range("C15").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            // From row 15 down, only columns C and E are filled, each from a single CFDIN column,
            // so this method leaves D and F of these rows untouched. Row 16 gets no formula.
            h6.get_Range("E15").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            //Iva retenido
            h6.get_Range("C17").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            // Rows 17 to 22 take CFDIN columns AE, AD, AF, AG, AH and AI in that order, under the
            // same AM filters as above.
            h6.get_Range("E17").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            //ISR retenido
            h6.get_Range("C18").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E18").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            //IEPS
            h6.get_Range("C19").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E19").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            //ISH
            h6.get_Range("C20").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E20").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            //Saldo a favor anterior
            h6.get_Range("C21").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E21").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            //Saldo El mes a Declarar
            h6.get_Range("C22").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            h6.get_Range("E22").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";
            //Total a Pagar (o a favor)
            h6.get_Range("C23").FormulaLocal = "=C24-SUMA(C17:C22)";
            // E23 mirrors C23: the row 24 value of its column minus the sum of rows 17 through 22
            // of that column.
            h6.get_Range("E23").FormulaLocal = "=E24-SUMA(E17:E22)";
            //IVA Causado
            h6.get_Range("C24").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",6)";
            // Row 24 is set after row 23 even though row 23 depends on it, which Excel handles
            // just as it does for row 13. After this, F26 receives the plain value 0, not a
            // formula.
            h6.get_Range("E24").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + LastRow + ",CFDIN!AM2:AM" + LastRow + ",\">0\",CFDIN!AM2:AM" + LastRow + ",\"<7\")";

            //Apartado dos Nacionales
            h6.get_Range("F26").Value = 0;
        }
    }
}
