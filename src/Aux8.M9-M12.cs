/*
 * Fills one worksheet column of Excel formulas per month on sheet h8: M9, M10, M11 and M12 write
 * columns K, L, M and N for months 9 to 12. Each formula totals amounts from the CFDIE, CFDIC,
 * CFDIR and DYP sheets, filtered by month and by the type code in column G. Each method reads the
 * period from cell C3 of h1 into tPer, and the shared field tReg supplies the last row of every
 * CFDI range, so tReg has to hold that row before any of them runs. Within a column, rows 9, 16
 * and 35 build on the rows above them. Rows 10, 17 and 36 add that result to every earlier column
 * starting at C.
 */
using System;

namespace RENRALIN {
    internal partial class Aux8 {
        
        /// <summary>
        /// Same layout as M8 and M11, for column K and month "9": the AF and AG helper cells use
        /// row 10, and the running totals K10, K17 and K36 sum from column C through K.
        /// </summary>
        public void M9() {
            // tPer is placed unquoted into the row 20 to 24 formulas, so each CFDIC column Y
            // criterion there is the number formed by tPer followed by 09; a C3 value of 1234, for
            // example, produces the criterion 123409.
            string tPer;
            // Convert.ToString turns the cell's Value object into text, and that text goes into
            // the formula strings below exactly as produced.
            tPer = Convert.ToString(h1.Range["C3"].Value);
            // K5 sums CFDIE column O over rows 2 to tReg where column L is the text "9", once for
            // type "I" in column G and once for type "P", and adds the two sums. With tReg = 500,
            // each range reads as $O$2:$O$500. SI.ERROR turns an error in either sum into 0.
            // FormulaLocal parses the text in Excel's current locale, so the Spanish function
            // names and the comma separators must match it.
            h8.Range["K5"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"P\"),0)";
            // K6 sums CFDIC column M where column Y equals INICIO!C3 joined with "09", G is "I"
            // and Z is "PUE", then multiplies by -1. The join happens inside Excel, so this cell
            // follows later edits to INICIO!C3, while the tPer text in rows 20 to 24 is fixed when
            // the method runs. A total of 1,200 appears as -1,200.
            h8.Range["K6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + ",INICIO!$C$3 & \"09\",CFDIC!$G$2:$G$" + tReg.ToString()
                        + ",\"I\",CFDIC!$Z$2:$Z$" + tReg.ToString() + ",\"PUE\")*-1";
            // K9 adds K5, the already negative K6 and K7, then subtracts K8. K7 and K8 are the
            // cells highlighted at the end of the method. Example: 10,000 + (-1,200) + 300 - 500 =
            // 8,600.
            h8.Range["K9"].FormulaLocal = "=K5+K6+K7-K8";
            // C9:K9 adds this month to every earlier column from C, so K10 is the cumulative
            // figure through this column and changes whenever any of C9 to J9 changes.
            h8.Range["K10"].FormulaLocal = "=SUMA(C9:K9)";
            // AF10 looks up AB10 in AC2:AE6 with approximate match (VERDADERO). It takes the
            // largest AC2:AC6 value not above AB10 and returns AE from that row, so AC2:AC6 must
            // be sorted ascending. If AB10 is below AC2, the lookup gives #N/A, which SI.ERROR
            // turns into 0.
            h8.Range["AF10"].FormulaLocal = "=SI.ERROR(BUSCARV(AB10,AC2:AE6,3,VERDADERO),0)";
            // AG10 treats AF10 as a percentage of AB10: AB10 = 50,000 with AF10 = 10 gives 5,000.
            // When the lookup has fallen back to 0, AG10 is 0 as well.
            h8.Range["AG10"].FormulaLocal = "=(AB10*AF10)/100";
            // K11 and K12 only mirror AF10 and AG10, so a move of those helper cells has to be
            // matched here.
            h8.Range["K11"].FormulaLocal = "=AF10";
            h8.Range["K12"].FormulaLocal = "=AG10";
            // K13 sums CFDIE column S for month "9", with type "I" only; unlike K5, it leaves type
            // "P" out.
            h8.Range["K13"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // If K12 or K13 holds an error, K14 shows 0 instead of the difference.
            h8.Range["K14"].FormulaLocal = "=SI.ERROR(K12-K13,0)";
            // DYP is read over the fixed rows 5 to 27, not up to tReg, so DYP entries below row 27
            // are never counted. K15 sums column H of the rows whose column C is "9".
            h8.Range["K15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"9\"),0)";
            // K16 removes the DYP amount from K14. K17 then accumulates row 16 from column C
            // through K, in the same way K10 does for row 9.
            h8.Range["K16"].FormulaLocal = "=K14-K15";
            h8.Range["K17"].FormulaLocal = "=SUMA(C16:K16)";
            // Rows 20 to 24 share one shape. Each takes the CFDIE amount for month "9" over every
            // G value other than "E", subtracts the same column where G is "E", then subtracts the
            // CFDIC amount whose Y matches tPer plus 09 and whose G is "I". Here CFDIE column X
            // pairs with CFDIC column V. Example: 1,000 - 200 - 150 = 650.
            h8.Range["K20"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "09,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // Same netting as K20, using CFDIE column W against CFDIC column U.
            h8.Range["K21"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "09,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // Same netting, using CFDIE column V against CFDIC column T.
            h8.Range["K22"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "09,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // Same netting, using CFDIE column U against CFDIC column S.
            h8.Range["K23"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "09,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // K24 pairs CFDIE column P with CFDIC column N. It is the base that K33 later reduces
            // by K30 through K32.
            h8.Range["K24"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "09,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // Rows 26 to 30 apply the same "<>E" minus "E" netting on the CFDIR sheet, with no
            // CFDIC term. The "<>E" criterion also takes rows whose column G is blank. This row
            // uses column X.
            h8.Range["K26"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // CFDIR column W, netted the same way as K26.
            h8.Range["K27"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // CFDIR column V, netted the same way as K26.
            h8.Range["K28"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // CFDIR column U, netted the same way as K26.
            h8.Range["K29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // K30, from CFDIR column P, is the first of the three cells that K33 subtracts from
            // K24.
            h8.Range["K30"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // K31 goes back to CFDIE, column R, with the same netting and no CFDIC term. Rows 25
            // and 32 get no formula from this method.
            h8.Range["K31"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"9\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // K33 subtracts K30, K31 and the unwritten K32 from K24. SUMA counts an empty K32 as
            // 0. Example: 5,000 - (800 + 300 + 0) = 3,900.
            h8.Range["K33"].FormulaLocal = "=K24-SUMA(K30:K32)";
            // Like K15, this reads only DYP rows 5 to 27, here summing column K for month "9".
            h8.Range["K34"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"9\"),0)";
            // K35 is the month's figure after the DYP deduction. K36 then accumulates row 35 from
            // column C through K.
            h8.Range["K35"].FormulaLocal = "=K33-K34";
            h8.Range["K36"].FormulaLocal = "=SUMA(C35:K35)";
            // K7, K8 and K32 are read by the formulas above but never written here. The
            // comma-separated address selects all three as one multi-area range and gives them a
            // light green fill.
            h8.Range["K7:K8,K32"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGreen;
            // Fill and font are separate properties, so this second call is what sets the black
            // text on the same three cells.
            h8.Range["K7:K8,K32"].Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack;
        }

        /// <summary>
        /// Same layout as M8 and M11, for column L and month "10": the AF and AG helper cells use
        /// row 11, and the running totals L10, L17 and L36 sum from column C through L.
        /// </summary>
        public void M10() {
            // tPer is read again inside each method, so a change to h1!C3 between calls changes
            // the period embedded in later columns.
            string tPer;
            tPer = Convert.ToString(h1.Range["C3"].Value);
            // The CFDIE!$L$ ranges here refer to the source sheet's column L, which holds the
            // month text "10". They are unrelated to column L of h8, which this method fills.
            h8.Range["L5"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"P\"),0)";
            // For month 10, Excel joins INICIO!C3 with "10", so a C3 of 1234 matches Y values
            // equal to 123410. Multiplying by -1 makes L6 negative before L9 adds it.
            h8.Range["L6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + ",INICIO!$C$3 & \"10\",CFDIC!$G$2:$G$" + tReg.ToString()
                        + ",\"I\",CFDIC!$Z$2:$Z$" + tReg.ToString() + ",\"PUE\")*-1";
            // L9 follows the same net as K9, reading the highlighted L7 and L8 cells.
            h8.Range["L9"].FormulaLocal = "=L5+L6+L7-L8";
            // The cumulative range now ends one column later, at L, so L10 minus K10 equals L9.
            h8.Range["L10"].FormulaLocal = "=SUMA(C9:L9)";
            // AF11 and AG11 use row 11 of the helper block but look up against the same fixed
            // table AC2:AE6 as every month, so a change to that table affects all four columns.
            h8.Range["AF11"].FormulaLocal = "=SI.ERROR(BUSCARV(AB11,AC2:AE6,3,VERDADERO),0)";
            // With AB11 = 20,000 and AF11 = 15, AG11 = (20,000 * 15) / 100 = 3,000.
            h8.Range["AG11"].FormulaLocal = "=(AB11*AF11)/100";
            h8.Range["L11"].FormulaLocal = "=AF11";
            h8.Range["L12"].FormulaLocal = "=AG11";
            // L13 counts only type "I" rows from CFDIE column S for month "10". L14 subtracts it
            // from the AG11 value mirrored in L12.
            h8.Range["L13"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // SI.ERROR returns 0 here, so an error in L12 or L13 does not carry into L16 or L17.
            h8.Range["L14"].FormulaLocal = "=SI.ERROR(L12-L13,0)";
            // DYP column C must hold the text "10" for a row to count; the range stops at row 27
            // regardless of tReg.
            h8.Range["L15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"10\"),0)";
            h8.Range["L16"].FormulaLocal = "=L14-L15";
            h8.Range["L17"].FormulaLocal = "=SUMA(C16:L16)";
            // The CFDIC criterion for this column is tPer followed by 10, unquoted. For tPer 1234,
            // the formula text contains 123410, compared numerically against column Y.
            h8.Range["L20"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "10,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["L21"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "10,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["L22"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "10,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["L23"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "10,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["L24"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "10,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // The CFDIR rows have no CFDIC subtraction, so each one is only the non-"E" total
            // minus the "E" total for month "10".
            h8.Range["L26"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["L27"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["L28"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["L29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["L30"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // L31 reads CFDIE column R, not CFDIR, even though it sits below the CFDIR block and
            // feeds L33.
            h8.Range["L31"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"10\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // L32 has no formula and counts as 0 in SUMA until something is entered there.
            h8.Range["L33"].FormulaLocal = "=L24-SUMA(L30:L32)";
            // Same DYP column K lookup as K34, here for month "10".
            h8.Range["L34"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"10\"),0)";
            h8.Range["L35"].FormulaLocal = "=L33-L34";
            // L36 adds row 35 across C through L, one column wider than K36.
            h8.Range["L36"].FormulaLocal = "=SUMA(C35:L35)";
            // Same highlighting as in M9, moved to column L so that L7, L8 and L32 are set apart
            // from the formula cells.
            h8.Range["L7:L8,L32"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGreen;
            h8.Range["L7:L8,L32"].Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack;
        }

        /// <summary>
        /// Fills column M of h8 for month "11", with helper cells AF12 and AG12 and running totals
        /// M10, M17 and M36 that add columns C through M. Apart from the column, month and helper
        /// row, the formulas match those written for columns K and L.
        /// </summary>
        public void M11() {
            string tPer;
            tPer = Convert.ToString(h1.Range["C3"].Value);
            // M5 adds the type "I" and type "P" sums of CFDIE column O where column L is "11", and
            // shows 0 on error.
            h8.Range["M5"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"P\"),0)";
            // The INICIO!C3 & "11" criterion is a text join built by Excel, so it compares against
            // column Y as text. The row 20 to 24 criteria paste tPer and 11 as a bare number.
            h8.Range["M6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + ",INICIO!$C$3 & \"11\",CFDIC!$G$2:$G$" + tReg.ToString()
                        + ",\"I\",CFDIC!$Z$2:$Z$" + tReg.ToString() + ",\"PUE\")*-1";
            h8.Range["M9"].FormulaLocal = "=M5+M6+M7-M8";
            h8.Range["M10"].FormulaLocal = "=SUMA(C9:M9)";
            // AF12 and AG12 make up row 12 of the helper block, and M11 and M12 of h8 mirror them.
            // The helper row number is the h8 column's position plus one, counting from K at row
            // 10.
            h8.Range["AF12"].FormulaLocal = "=SI.ERROR(BUSCARV(AB12,AC2:AE6,3,VERDADERO),0)";
            h8.Range["AG12"].FormulaLocal = "=(AB12*AF12)/100";
            h8.Range["M11"].FormulaLocal = "=AF12";
            h8.Range["M12"].FormulaLocal = "=AG12";
            // M13 takes type "I" only from CFDIE column S for month "11".
            h8.Range["M13"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["M14"].FormulaLocal = "=SI.ERROR(M12-M13,0)";
            // Rows of DYP below 27 are outside this SUMIFS range for month "11" as for the others.
            h8.Range["M15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"11\"),0)";
            h8.Range["M16"].FormulaLocal = "=M14-M15";
            h8.Range["M17"].FormulaLocal = "=SUMA(C16:M16)";
            // Month 11 netting for CFDIE X against CFDIC V: for example non-"E" 2,000 minus "E"
            // 300 minus CFDIC 400 gives 1,300.
            h8.Range["M20"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "11,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["M21"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "11,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["M22"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "11,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["M23"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "11,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["M24"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "11,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // CFDIR column X for month "11", netted "<>E" minus "E" with no CFDIC term.
            h8.Range["M26"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["M27"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["M28"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["M29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["M30"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // M31 uses CFDIE column R and feeds M33 together with M30 and the unwritten M32.
            h8.Range["M31"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"11\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // M33 = M24 - (M30 + M31 + M32).
            h8.Range["M33"].FormulaLocal = "=M24-SUMA(M30:M32)";
            // M34 sums DYP column K where column C is "11". M35 subtracts it from M33.
            h8.Range["M34"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"11\"),0)";
            h8.Range["M35"].FormulaLocal = "=M33-M34";
            // M36 is the cumulative total of row 35 from C through M.
            h8.Range["M36"].FormulaLocal = "=SUMA(C35:M35)";
            // M7, M8 and M32 get the light green fill; they are the only cells in this column that
            // the formulas read and this method does not write.
            h8.Range["M7:M8,M32"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGreen;
            h8.Range["M7:M8,M32"].Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack;
        }
        
        /// <summary>
        /// Fills column N of h8 for month "12", with helper cells AF13 and AG13. N is the last
        /// column this file writes, so N10, N17 and N36 add the twelve columns C through N.
        /// </summary>
        public void M12() {
            string tPer;
            tPer = Convert.ToString(h1.Range["C3"].Value);
            // N5 sums CFDIE column O for month "12" over types "I" and "P", bounded by rows 2 to
            // tReg.
            h8.Range["N5"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"P\"),0)";
            // For month 12, a C3 of 1234 gives the joined criterion 123412 as text; the result is
            // negated so that N9 adds it as a deduction.
            h8.Range["N6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + ",INICIO!$C$3 & \"12\",CFDIC!$G$2:$G$" + tReg.ToString()
                        + ",\"I\",CFDIC!$Z$2:$Z$" + tReg.ToString() + ",\"PUE\")*-1";
            // N9 = N5 + N6 + N7 - N8, with N7 and N8 left for values entered outside this method.
            h8.Range["N9"].FormulaLocal = "=N5+N6+N7-N8";
            // N10 spans C9:N9, the widest running total among these methods.
            h8.Range["N10"].FormulaLocal = "=SUMA(C9:N9)";
            // AF13 uses the same approximate-match lookup in AC2:AE6, so AB13 below AC2 falls back
            // to 0.
            h8.Range["AF13"].FormulaLocal = "=SI.ERROR(BUSCARV(AB13,AC2:AE6,3,VERDADERO),0)";
            // AG13 = AB13 * AF13 / 100; for example, 80,000 at 12 gives 9,600.
            h8.Range["AG13"].FormulaLocal = "=(AB13*AF13)/100";
            h8.Range["N11"].FormulaLocal = "=AF13";
            h8.Range["N12"].FormulaLocal = "=AG13";
            // N13 is the CFDIE column S total for month "12", type "I".
            h8.Range["N13"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // N14 subtracts N13 from the mirrored AG13 value and shows 0 on error.
            h8.Range["N14"].FormulaLocal = "=SI.ERROR(N12-N13,0)";
            // N15 sums DYP column H where column C is "12", within rows 5 to 27.
            h8.Range["N15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"12\"),0)";
            h8.Range["N16"].FormulaLocal = "=N14-N15";
            // N17 accumulates row 16 from C through N.
            h8.Range["N17"].FormulaLocal = "=SUMA(C16:N16)";
            // For month 12, the CFDIC criterion is tPer followed by 12; the CFDIE criterion stays
            // the text "12".
            h8.Range["N20"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "12,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["N21"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "12,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["N22"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "12,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["N23"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "12,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            h8.Range["N24"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + tReg.ToString()
                        + ",CFDIC!$Y$2:$Y$" + tReg.ToString() + "," + tPer + "12,CFDIC!$G$2:$G$" + tReg.ToString() + ",\"I\"),0)";
            // CFDIR column X for month "12", netted without a CFDIC term.
            h8.Range["N26"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["N27"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["N28"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["N29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            h8.Range["N30"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg.ToString()
                        + ",CFDIR!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg.ToString() + ",CFDIR!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIR!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // N31 is taken from CFDIE column R like the other months' row 31.
            h8.Range["N31"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg.ToString()
                        + ",CFDIE!$L$2:$L$" + tReg.ToString() + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString()
                        + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg.ToString() + ",CFDIE!$L$2:$L$" + tReg.ToString()
                        + ",\"12\",CFDIE!$G$2:$G$" + tReg.ToString() + ",\"E\"),0)";
            // N33 subtracts N30, N31 and N32 from N24; an empty N32 contributes 0.
            h8.Range["N33"].FormulaLocal = "=N24-SUMA(N30:N32)";
            // DYP column K for month "12" over the fixed rows 5 to 27.
            h8.Range["N34"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"12\"),0)";
            h8.Range["N35"].FormulaLocal = "=N33-N34";
            // N36 is the cumulative row 35 total across C through N.
            h8.Range["N36"].FormulaLocal = "=SUMA(C35:N35)";
            // Highlights N7, N8 and N32 as one multi-area range.
            h8.Range["N7:N8,N32"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGreen;
            // Gives the same three cells black text; the fill alone does not set the font color.
            h8.Range["N7:N8,N32"].Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack;
        }
    }
}
