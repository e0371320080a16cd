/*
 * Writes live Excel formulas into the NOMINAS sheet that total columns of the CFDIN and CFDIC
 * sheets, so the figures recalculate whenever those sheets change. The constructor looks up the
 * worksheets by name and stores Variables.CFDI.TopeCFDI in tReg. M12 then reads each source
 * sheet's last-row marker cell and builds every range from row 2 down to that row. Rows 5 to 14
 * get totals in columns C through F, while rows 15 and 17 to 24 get them only in C and E. Rows 26
 * to 30 add a ratio split and two CFDIC totals.
 */
using Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    internal partial class Aux26
    {
        /// <summary>
        /// Needs the sheet fields set by the constructor. FormulaLocal reads formula text in the
        /// user's Excel language, so the Spanish function names SUMAR.SI.CONJUNTO, SUMA, SI and
        /// SI.ERROR only parse under a matching locale. C and D take only rows whose CFDIN column
        /// AM equals 12. E and F take rows whose AM is above 0 and below 13, which is 1 through 12.
        /// Example: AM values 3, 12 and 0 put the 12 row in C, put the 3 and 12 rows in E, and
        /// leave the 0 row out of both.
        /// </summary>
        public void M12()
        {
            // AP1 on CFDIN holds the last data row. When AP1 is empty the fallback "2" gives
            // one-cell ranges such as M2:M2. When AP1 holds 150 the ranges become M2:M150.
            string lastRow = h5.Range["AP1"].Value != null ? h5.Range["AP1"].Value.ToString() : "2";
            // Z1 on CFDIC plays the same role for the CFDIC ranges in C29 and C30, with the same
            // fallback to row 2.
            string lastRowCFDIC = h4.Range["Z1"].Value != null ? h4.Range["Z1"].Value.ToString() : "2";
            // Each row pairs two adjacent CFDIN columns, C/E summing the first and D/F the second.
            // Row 5 uses M and N, row 6 uses O and P, and so on through row 12, which uses AA and
            // AB.
            h26.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            // Repeating the AM range with ">0" and "<13" gives two criteria that must both hold.
            // This yields the 1-to-12 total, next to the AM = 12 total in C5.
            h26.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            // Row 13 is the remainder of row 14 after rows 5 to 12. Example: C14 = 1,000 and
            // C5:C12 summing to 800 give C13 = 200. Excel recalculates by dependency, so setting
            // row 13 before row 14 causes no error.
            h26.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
            h26.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
            h26.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
            h26.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";
            // Row 14 totals CFDIN columns K and L with the same AM criteria and is the base that
            // row 13 subtracts from.
            h26.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            // From row 15 on, only columns C and E are written, each from a single CFDIN column.
            // Row 16 is left untouched.
            h26.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            // Rows 17 to 22 read AE, AD, AF, AG, AH and AI in that order, not alphabetically.
            h26.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            h26.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            // Row 23 is the remainder of the AC total in row 24 after rows 17 to 22, the same as
            // row 13 does for rows 5 to 12.
            h26.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
            h26.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";
            h26.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",12)";
            h26.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<13\")";
            // F26 picks a ratio from this sheet's B26 and B27: 0.53 when B26 >= B27, otherwise 0.47.
            // Example: yearly F14 of 100,000 gives F27 = 53,000 and F28 = 47,000 when B26 >= B27.
            h26.Range["F26"].FormulaLocal = "=SI(B26 >= B27, 0.53, 0.47)";
            // SI.ERROR turns any error from the product, such as F14 holding text, into 0.
            h26.Range["F27"].FormulaLocal = "=SI.ERROR(F14*F26,0)";
            // Takes F27 away from F14, so F27 + F28 always equals F14 unless F26 is 0, in which
            // case F28 is 0.
            h26.Range["F28"].FormulaLocal = "=SI(F26=0,0,F14-F27)";
            // Rows 29 and 30 read CFDIC rather than CFDIN and use lastRowCFDIC. They add up
            // columns K and J on rows whose column G is exactly "N", with no AM filter.
            h26.Range["C29"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!K2:K" + lastRowCFDIC + ",CFDIC!G2:G" + lastRowCFDIC + ",\"N\")";
            h26.Range["C30"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!J2:J" + lastRowCFDIC + ",CFDIC!G2:G" + lastRowCFDIC + ",\"N\")";
        }

        /// <summary>
        /// Sheets are looked up by name through the application, so a renamed or missing sheet
        /// makes this lookup fail before M12 can run.
        /// </summary>
        public Aux26()
        {
            // Copies Variables.CFDI.TopeCFDI into tReg once, when the object is built.
            tReg = Variables.CFDI.TopeCFDI;
            // h1 is bound to INICIO, h4 to CFDIC, h5 to CFDIN and h26 to NOMINAS, which are the
            // names M12's formula text and cell reads rely on.
            h1 = Globals.ThisWorkbook.Application.Sheets["INICIO"];
            h4 = Globals.ThisWorkbook.Application.Sheets["CFDIC"];
            h5 = Globals.ThisWorkbook.Application.Sheets["CFDIN"];
            h26 = Globals.ThisWorkbook.Application.Sheets["NOMINAS"];
        }
    }
}
