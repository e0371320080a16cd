/*
 * Fills a summary sheet with Excel conditional-sum formulas over the CFDIN sheet, using an end row
 * read from cell AP1 of h5. Columns C and D total rows whose CFDIN status in AM is exactly 9.
 * Columns E and F total rows whose status is above 0 and below 10. Rows 13 and 23 subtract their
 * block's breakdown from a total, so each block's rows add back up to that total. The method ends
 * by writing zero into three cells of h26.
 */
namespace RENRALIN
{
    using Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.Office.Tools.Ribbon;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;
    using System;
    using System.Deployment.Internal;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Linq;

    internal partial class Aux26
    {
        /// <summary>
        /// Each call overwrites the target cells with new formulas, so calling it again after AP1
        /// changes widens or narrows every range at once. The cells it writes are fixed: C5:F14, C
        /// and E in row 15 and in rows 17 to 24, and then F26, C29 and C30. Cells it doesn't list
        /// keep their contents.
        /// </summary>
        public void M9()
        {
            // AP1 is read twice, once for the null test and once for its text. An empty AP1 falls
            // back to "2", which shrinks every range to the single row 2. Otherwise the cell's
            // text is spliced straight into the references, so AP1 must hold a plain whole row
            // number of 2 or more. For example, 150 gives CFDIN!M2:M150.
            string lastRow = this.h5.get_Range("AP1", Type.Missing).Value != null ? this.h5.get_Range("AP1", Type.Missing).Value.ToString() : "2";
            // One end-row string is shared by every formula below. Each criteria range
            // CFDIN!AM2:AM<end> then matches its sum range row for row, which SUMAR.SI.CONJUNTO
            // requires.
            // FormulaLocal takes the formula in the user's locale, so the Spanish names
            // SUMAR.SI.CONJUNTO and SUMA and the comma separators only parse under a matching
            // Spanish setup. In rows 5 to 12, column C sums the first column of each CFDIN pair
            // and D the second, keeping rows whose status in AM equals exactly 9.
            this.h26.get_Range("C5", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!M2:M", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("D5", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!N2:N", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            // Both E and F conditions test the same AM range, so a row counts only if its status
            // is above 0 and below 10. The statuses 1 and 9 count, but 0 and 10 don't. The
            // criteria are escaped quoted strings, so Excel receives ">0" and "<10" as text
            // conditions. Rows with status 9 pass both filters, so each E or F value includes the
            // C or D value beside it.
            this.h26.get_Range("E5", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!M2:M", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("F5", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!N2:N", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            // Each later row in 5 to 12 shifts the CFDIN column pair two columns right. Row 6
            // reads O and P, row 7 reads Q and R, and so on up to row 12, which reads AA and AB. C
            // and E share a column, and so do D and F. They differ only in the status filter.
            this.h26.get_Range("C6", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!O2:O", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("D6", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!P2:P", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E6", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!O2:O", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("F6", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!P2:P", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C7", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("D7", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!R2:R", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E7", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("F7", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!R2:R", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C8", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!S2:S", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("D8", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!T2:T", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E8", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!S2:S", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("F8", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!T2:T", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C9", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!U2:U", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("D9", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!V2:V", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E9", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!U2:U", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("F9", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!V2:V", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C10", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!W2:W", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("D10", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!X2:X", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E10", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!W2:W", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("F10", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!X2:X", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C11", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("D11", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E11", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("F11", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C12", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("D12", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E12", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("F12", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            // Row 13 is the remainder that rows 5 to 12 don't cover. For example, if C14 gives
            // 1000 and C5:C12 adds up to 940, then C13 shows 60. Excel recalculates by dependency,
            // so writing row 14 after this formula doesn't change the final result. Each column
            // subtracts values that were built with its own status filter.
            this.h26.get_Range("C13", Type.Missing).FormulaLocal = "=C14-SUMA(C5:C12)";
            this.h26.get_Range("D13", Type.Missing).FormulaLocal = "=D14-SUMA(D5:D12)";
            this.h26.get_Range("E13", Type.Missing).FormulaLocal = "=E14-SUMA(E5:E12)";
            this.h26.get_Range("F13", Type.Missing).FormulaLocal = "=F14-SUMA(F5:F12)";
            // Row 14 totals CFDIN columns K and L. It uses the same status filters as the rows
            // above it, which keeps the remainder in row 13 consistent.
            this.h26.get_Range("C14", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!K2:K", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("D14", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!L2:L", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E14", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!K2:K", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("F14", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!L2:L", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            // From row 15 onward, only columns C and E are written, each from a single CFDIN
            // column. D and F in these rows are never touched here.
            this.h26.get_Range("C15", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E15", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            // Rows 17 to 22 map to CFDIN columns in a non-alphabetical order: row 17 reads AE, row
            // 18 reads AD, and rows 19 to 22 read AF through AI. Keep this row-to-column pairing
            // when editing, because the remainder in row 23 relies on these rows. Row 16 is
            // skipped.
            this.h26.get_Range("C17", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E17", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C18", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E18", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C19", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E19", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C20", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E20", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C21", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E21", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            this.h26.get_Range("C22", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E22", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            // Row 23 is the remainder of the second block: the row 24 total minus rows 17 to 22,
            // worked out separately for C and E.
            this.h26.get_Range("C23", Type.Missing).FormulaLocal = "=C24-SUMA(C17:C22)";
            this.h26.get_Range("E23", Type.Missing).FormulaLocal = "=E24-SUMA(E17:E22)";
            // Row 24 totals CFDIN column AC with the same two filters. It is the base that row 23
            // subtracts from.
            this.h26.get_Range("C24", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC", lastRow, ",CFDIN!AM2:AM", lastRow, ",9)" });
            this.h26.get_Range("E24", Type.Missing).FormulaLocal = string.Concat(new object[] { "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC", lastRow, ",CFDIN!AM2:AM", lastRow, ",\">0\",CFDIN!AM2:AM", lastRow, ",\"<10\")" });
            // These three cells get the constant 0 through Value, not a formula. This replaces any
            // earlier formula or entry in them with a plain zero.
            this.h26.get_Range("F26", Type.Missing).Value = 0;
            this.h26.get_Range("C29", Type.Missing).Value = 0;
            this.h26.get_Range("C30", Type.Missing).Value = 0;
        }
    }
}
