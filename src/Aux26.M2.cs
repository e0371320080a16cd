/*
 * Fills a summary block on worksheet h26 with Excel conditional-sum formulas that cover rows 2
 * through a last row read from cell AP1 of h5. M2 builds each formula as text and assigns it
 * through FormulaLocal, so Excel does the summing and keeps the results live when the CFDIN data
 * changes. Columns C and D sum CFDIN rows whose AM value equals 2. Columns E and F sum rows whose
 * AM value is greater than 0 and less than 3. Rows 13 and 23 hold remainders taken from the totals
 * below them, and three cells are set to zero at the end. Both h5 and h26 must be non-null before
 * the call, since the method dereferences them directly.
 */
namespace RENRALIN {
    using System;
    
    
    internal partial class Aux26 {
        
        public void M2() {
            // The Range indexer with get_Value(Missing) reads the cell's raw value as an object,
            // and an empty cell yields null. This value is used only as the end row of every range
            // below.
            object lastRowValue = this.h5.Range["AP1", System.Type.Missing].get_Value(System.Type.Missing);
            // The fallback "2" turns every range into a single row (M2:M2), so the formulas still
            // parse when AP1 is empty. The value is spliced in as it stands: a numeric 150 becomes
            // "150", and any text in the cell goes into the range address unchanged.
            string lastRow = (lastRowValue != null) ? lastRowValue.ToString() : "2";
            // C5 sums CFDIN column M over the rows where AM equals 2. With AP1 = 150 the text is
            // =SUMAR.SI.CONJUNTO(CFDIN!M2:M150,CFDIN!AM2:AM150,2). FormulaLocal parses formulas in
            // the user's Excel language, so the Spanish names SUMAR.SI.CONJUNTO (SUMIFS) and SUMA
            // (SUM), and the comma separators, must match that locale.
            this.h26.Range["C5", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!M2:M" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            // D takes the source column right after C's (N after M). This even/odd pairing of C
            // and D continues down to row 12.
            this.h26.Range["D5", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!N2:N" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            // E5 sums the same column M as C5, but with two criteria on AM that must both hold:
            // greater than 0 and less than 3. Worked example: rows with AM 2, 1, 3 and M 10, 20,
            // 40 give C5 = 10 and E5 = 30, because AM 1 counts for E but not C, and AM 3 counts
            // for neither.
            this.h26.Range["E5", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!M2:M" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            // F uses D's source column with E's two criteria. The escaped \" sequences put literal
            // quotes around ">0" and "<3" inside the formula text.
            this.h26.Range["F5", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!N2:N" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            // Each later row moves both source columns two letters on: row 6 uses O/P, row 7 Q/R,
            // and so on to row 12. Every row keeps the same four-formula C/D/E/F pattern.
            this.h26.Range["C6", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!O2:O" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["D6", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!P2:P" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E6", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!O2:O" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["F6", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!P2:P" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C7", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["D7", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!R2:R" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E7", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["F7", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!R2:R" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C8", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!S2:S" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["D8", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!T2:T" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E8", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!S2:S" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["F8", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!T2:T" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C9", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!U2:U" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["D9", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!V2:V" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E9", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!U2:U" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["F9", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!V2:V" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C10", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!W2:W" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["D10", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!X2:X" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E10", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!W2:W" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["F10", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!X2:X" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C11", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["D11", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E11", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["F11", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            // The sequence carries on past Z into AA/AB. Row 12 is the last row of the block that
            // row 13 subtracts.
            this.h26.Range["C12", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["D12", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E12", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["F12", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            // Row 13 is a remainder: the row-14 total minus the sum of rows 5–12. For example, C14
            // = 1000 with C5:C12 summing to 850 gives 150. These formulas refer to row 14 before
            // row 14 is written, which works because Excel recalculates when those cells get their
            // formulas.
            this.h26.Range["C13", System.Type.Missing].FormulaLocal = "=C14-SUMA(C5:C12)";
            this.h26.Range["D13", System.Type.Missing].FormulaLocal = "=D14-SUMA(D5:D12)";
            this.h26.Range["E13", System.Type.Missing].FormulaLocal = "=E14-SUMA(E5:E12)";
            this.h26.Range["F13", System.Type.Missing].FormulaLocal = "=F14-SUMA(F5:F12)";
            // Row 14 takes its totals from CFDIN columns K and L under the same criteria. Row 13
            // therefore shows the part of K/L that columns M through AB do not account for.
            this.h26.Range["C14", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!K2:K" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["D14", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!L2:L" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E14", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!K2:K" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["F14", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!L2:L" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            // From row 15 on, only columns C and E are filled, each from a single source column. D
            // and F are not written in rows 15–24, and row 16 is not written at all.
            this.h26.Range["C15", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E15", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            // Rows 17–22 read from AE, AD, AF, AG, AH and AI in that order, so AE comes before AD.
            // The mapping of row to column is fixed here, and row 23 sums whatever these six rows
            // hold.
            this.h26.Range["C17", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E17", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C18", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E18", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C19", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E19", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C20", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E20", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C21", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E21", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            this.h26.Range["C22", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E22", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            // Row 23 works like row 13: the row-24 total minus rows 17–22. Row 15 (AK) lies
            // outside this range and is not subtracted.
            this.h26.Range["C23", System.Type.Missing].FormulaLocal = "=C24-SUMA(C17:C22)";
            this.h26.Range["E23", System.Type.Missing].FormulaLocal = "=E24-SUMA(E17:E22)";
            // Row 24 totals come from CFDIN column AC, using the same two criteria forms as the
            // rows above.
            this.h26.Range["C24", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",2)"))));
            this.h26.Range["E24", System.Type.Missing].FormulaLocal = ("=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" 
                        + (lastRow + (",CFDIN!AM2:AM" 
                        + (lastRow + ",\">0\",CFDIN!AM2:AM" 
                        + (lastRow + ",\"<3\")")))));
            // These three cells get the constant 0, replacing whatever they held before, including
            // any formula. They do not depend on the row bound read from AP1.
            this.h26.Range["F26", System.Type.Missing].set_Value(System.Type.Missing, 0);
            this.h26.Range["C29", System.Type.Missing].set_Value(System.Type.Missing, 0);
            this.h26.Range["C30", System.Type.Missing].set_Value(System.Type.Missing, 0);
        }
    }
}
