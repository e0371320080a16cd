/*
 * Writes Spanish-locale Excel formulas into the COBRADOS sheet that total columns of the CFDIN and
 * CFDIC sheets. The constructor looks up the sheets by tab name and keeps them in fields. M12
 * reads an end-row number from each source sheet and builds ranges from row 2 down to that row. It
 * assigns each formula through FormulaLocal, so Excel computes the totals and keeps them current
 * as the source data changes. The remainder rows and the cells F27 and F28 depend on other cells
 * M12 writes on COBRADOS.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using System.Windows.Forms;

namespace RENRALIN
{
    partial class Aux6
    {
        /// <summary>
        /// In each of rows 5 to 14, C and D sum the first and second column of a CFDIN column pair
        /// where column AM equals exactly 12. E and F sum the same pair where AM is greater than 0
        /// and less than 13, which for whole values is 1 to 12. Rows 15 to 24 fill only C and E,
        /// each from a single column.
        /// </summary>
        public void M12()
        {
            // The end row comes from CFDIN!AP1 as text, and an empty cell shrinks the ranges to
            // row 2 alone. For example, AP1 holding 150 makes every CFDIN range run 2:150.
            string uno;
            if (h5.get_Range("AP1", Type.Missing).Value == null)
                uno = "2";
            else
                uno = h5.get_Range("AP1", Type.Missing).Value.ToString();

            // The CFDIC end row follows the same rule, read from CFDIC!Z1, and is used only by
            // rows 29 and 30.
            string dos;
            if ((h4.get_Range("Z1").Value == null))
                dos = "2";
            else
                dos = h4.get_Range("Z1").Value.ToString();


            // FormulaLocal is parsed in the Excel user's language. The Spanish function names
            // SUMAR.SI.CONJUNTO, SUMA, SI and SI.ERROR, the comma separators and the 0.53 decimal
            // point must match the locale in use, or the assignment fails.
            h6.get_Range("C5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("D5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            // The ">0" and "<13" strings are two criteria on the same AM range, and
            // SUMAR.SI.CONJUNTO requires a row to meet both.
            h6.get_Range("E5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";
            h6.get_Range("F5").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("D6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";
            h6.get_Range("F6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("D7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";
            h6.get_Range("F7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("D8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";
            h6.get_Range("F8").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("D9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";
            h6.get_Range("F9").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("D10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";
            h6.get_Range("F10").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("D11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";
            h6.get_Range("F11").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("D12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";
            h6.get_Range("F12").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            // Row 13 is whatever the row-14 total leaves after rows 5 to 12. If C14 is 1000 and
            // C5:C12 add up to 900, C13 shows 100. Writing it before row 14 is harmless, since
            // Excel resolves the dependency at recalculation.
            h6.get_Range("C13").FormulaLocal = "=C14-SUMA(C5:C12)";
            h6.get_Range("D13").FormulaLocal = "=D14-SUMA(D5:D12)";
            h6.get_Range("E13").FormulaLocal = "=E14-SUMA(E5:E12)";
            h6.get_Range("F13").FormulaLocal = "=F14-SUMA(F5:F12)";

            // Row 14 is the total from CFDIN columns K and L, with the same AM criteria as the
            // rows above it.
            h6.get_Range("C14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("D14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";
            h6.get_Range("F14").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            // From here on only the C and E columns are written, so D and F stay as they are on
            // the sheet for rows 15 to 24.
            h6.get_Range("C15").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E15").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C17").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E17").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C18").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E18").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C19").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E19").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C20").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E20").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C21").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E21").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            h6.get_Range("C22").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E22").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            // Row 23 is the row-24 total from CFDIN column AC minus rows 17 to 22, in the same way
            // as row 13.
            h6.get_Range("C23").FormulaLocal = "=C24-SUMA(C17:C22)";
            h6.get_Range("E23").FormulaLocal = "=E24-SUMA(E17:E22)";

            h6.get_Range("C24").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + uno + ",CFDIN!AM2:AM" + uno + ",12)";
            h6.get_Range("E24").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + uno + ",CFDIN!AM2:AM" + uno + ",\">0\",CFDIN!AM2:AM" + uno + ",\"<13\")";

            // F26 picks 0.53 when COBRADOS!B26 is at least B27, and 0.47 otherwise. This method
            // does not fill B26 or B27, so they must already hold values on the sheet.
            h6.get_Range("F26").FormulaLocal = "=SI(COBRADOS!B26 >= COBRADOS!B27, 0.53, 0.47)";
            // F27 applies the ratio to the F14 total, and SI.ERROR turns an error in F14 or F26
            // into 0.
            h6.get_Range("F27").FormulaLocal = "=SI.ERROR(F14*F26,0)";
            // F28 keeps the rest of F14. With F14 at 1000 and B26 >= B27, F27 is 530 and F28 is
            // 470.
            h6.get_Range("F28").FormulaLocal = "=SI(F26=0,0,F14-F27)";

            // The CFDIC totals sum columns K and J over rows where column G holds the text N.
            h6.get_Range("C29").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!K2:K" + dos + ",CFDIC!G2:G" + dos + ",\"N\")";
            h6.get_Range("C30").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!J2:J" + dos + ",CFDIC!G2:G" + dos + ",\"N\")";
        }

        /// <summary>
        /// Looks up the workbook's sheets by tab name, so a renamed or missing sheet makes the
        /// lookup fail here rather than in M12.
        /// </summary>
        public Aux6()
        {
            tReg = Variables.CFDI.TopeCFDI;
            h1 = Globals.ThisWorkbook.Application.Sheets["INICIO"];
            h4 = Globals.ThisWorkbook.Application.Sheets["CFDIC"];
            h5 = Globals.ThisWorkbook.Application.Sheets["CFDIN"];
            h6 = Globals.ThisWorkbook.Application.Sheets["COBRADOS"];
        }
    }
}
