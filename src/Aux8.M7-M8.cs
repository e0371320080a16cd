using System;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using System.Data.Common;
using System.Drawing;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace RENRALIN {
    partial class Aux8 {
        /// <summary>
        /// Writes every month-7 formula into column I, then highlights the cells left for manual
        /// entry, then writes the row labels. tReg must already hold the last data row of the
        /// source sheets, because every CFDI range runs from row 2 to tReg.
        /// </summary>
        public void M7() {
            // Read as text for the CFDIC period key. Rows 20 to 24 append "07" to it, so a
            // four-digit value YYYY in C3 gives the criterion YYYY07.
            string año = Convert.ToString(h1.Range["C3"].Value);

            // Month-7 income: CFDIE column O for rows whose L is "7" and whose G is "I", plus the
            // same for G "P". One SUMIFS cannot take two values for one criterion, so two are
            // added. SI.ERROR turns any error into 0.
            h8.Range["I5"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$"
                                                              + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"7\",CFDIE!$G$2:$G$"
                                                              + tReg + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg
                                                              + ",CFDIE!$L$2:$L$" + tReg + ",\"7\",CFDIE!$G$2:$G$" + tReg
                                                              + ",\"P\"),0)";

            // Subtracts CFDIC column M for rows whose Y equals the sheet cell INICIO!C3 joined
            // with "07", whose G is "I" and whose Z is "PUE". Multiplying by -1 makes the value
            // negative, so I9 can simply add it. This formula has no SI.ERROR wrapper, so an error
            // in the source reaches I9.
            h8.Range["I6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$"
                                                              + tReg + ",CFDIC!$Y$2:$Y$" + tReg
                                                              + ",INICIO!$C$3 & \"07\",CFDIC!$G$2:$G$"
                                                              + tReg + ",\"I\",CFDIC!$Z$2:$Z$"
                                                              + tReg + ",\"PUE\")*-1";

            // I7 and I8 get no formula from this method; they are the green input cells set below.
            // Example: I5=1000, I6=-200, I7=50 and I8=30 give 820.
            h8.Range["I9"].FormulaLocal = "=I5+I6+I7-I8";
            // Running total along row 9 from column C to this month's column. SUMA skips text, so
            // the label written into C9 does not turn the total into an error.
            h8.Range["I10"].FormulaLocal = "=SUMA(C9:I9)";

            // Looks up AB8 in the first column of AC2:AE6 and returns the third column. With
            // VERDADERO the match is approximate, so AC2:AC6 must be in ascending order. A value
            // below AC2 raises an error, which becomes 0. Helper row 8 serves month 7 and row 9
            // serves month 8.
            h8.Range["AF8"].FormulaLocal = "=SI.ERROR(BUSCARV(AB8,AC2:AE6,3,VERDADERO),0)";
            // Applies the looked-up value as a percentage: AB8=5000 and AF8=10 give 500. This cell
            // has no SI.ERROR, so a non-numeric AB8 leaves an error here.
            h8.Range["AG8"].FormulaLocal = "=(AB8*AF8)/100";
            // Rows 11 and 12 mirror the helper cells, so the month column shows the rate and the
            // computed amount.
            h8.Range["I11"].FormulaLocal = "=AF8";
            h8.Range["I12"].FormulaLocal = "=AG8";

            // CFDIE column S for month 7, counting only rows with G "I". I14 deducts it from the
            // computed amount in I12.
            h8.Range["I13"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$"
                                                              + tReg + ",CFDIE!$L$2:$L$" + tReg
                                                              + ",\"7\",CFDIE!$G$2:$G$"
                                                              + tReg + ",\"I\"),0)";
            // SI.ERROR here catches an error carried from AG8 through I12 and shows 0 instead.
            h8.Range["I14"].FormulaLocal = "=SI.ERROR(I12-I13,0)";
            // DYP is read over the fixed rows 5 to 27, not up to tReg, and keeps its month in
            // column C. Column H feeds I15 here and column K feeds I34 further down.
            h8.Range["I15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"7\"),0)";
            h8.Range["I16"].FormulaLocal = "=I14-I15";
            // Accumulates row 16 from column C through I, the same way as row 10.
            h8.Range["I17"].FormulaLocal = "=SUMA(C16:I16)";

            // Rows 20 to 24 share one pattern. Take the chosen CFDIE column for month 7 where G is
            // not "E", subtract the same column where G is "E", then subtract a CFDIC column whose
            // Y equals the year followed by 07 and whose G is "I". Example: CFDIE X values of 100
            // (G "I") and 30 (G "E"), with a CFDIC V value of 20, give 50. The "<>E" criterion
            // also matches blank G cells.
            h8.Range["I20"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"7\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg
                                                               + ",CFDIE!$L$2:$L$" + tReg + ",\"7\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "07,CFDIC!$G$2:$G$"
                                                               + tReg + ",\"I\"),0)";
            // Same netting, CFDIE column W against CFDIC column U.
            h8.Range["I21"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"7\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"7\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "07,CFDIC!$G$2:$G$" + tReg
                                                               + ",\"I\"),0)";
            // Same netting, CFDIE column V against CFDIC column T.
            h8.Range["I22"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"7\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"7\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "07,CFDIC!$G$2:$G$" + tReg
                                                               + ",\"I\"),0)";
            // Same netting, CFDIE column U against CFDIC column S.
            h8.Range["I23"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"7\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"7\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "07,CFDIC!$G$2:$G$" + tReg
                                                               + ",\"I\"),0)";
            // Same netting, CFDIE column P against CFDIC column N. Unlike the four rows above,
            // this CFDIC column is not two letters left of its CFDIE column. I33 starts from this
            // row.
            h8.Range["I24"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"7\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"7\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "07,CFDIC!$G$2:$G$" + tReg
                                                               + ",\"I\"),0)";
            // Rows 26 to 30 net CFDIR columns X, W, V, U and P by month in L, with G not "E" minus
            // G "E". They have no CFDIC deduction.
            h8.Range["I26"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$"
                                                              + tReg + ",\"7\",CFDIR!$G$2:$G$"
                                                              + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$"
                                                              + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"7\",CFDIR!$G$2:$G$" + tReg
                                                              + ",\"E\"),0)";
            h8.Range["I27"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$"
                                                               + tReg + ",\"7\",CFDIR!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$"
                                                               + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"7\",CFDIR!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            h8.Range["I28"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$"
                                                               + tReg + ",\"7\",CFDIR!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$"
                                                               + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"7\",CFDIR!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            h8.Range["I29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$"
                                                               + tReg + ",\"7\",CFDIR!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$"
                                                               + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"7\",CFDIR!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            // Row 30 is the first of the three rows that I33 subtracts from I24.
            h8.Range["I30"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$"
                                                               + tReg + ",\"7\",CFDIR!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$"
                                                               + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"7\",CFDIR!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            // Row 31 nets CFDIE column R, not CFDIR, with the same G rule. It lies inside I30:I32,
            // so it also reduces I33.
            h8.Range["I31"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"7\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"7\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            // I32 is a manual input. Example: I24=1000, I30=100, I31=50 and I32=0 give 850.
            h8.Range["I33"].FormulaLocal = "=I24-SUMA(I30:I32)";
            // DYP column K for month 7, deducted in I35. I36 then accumulates row 35 from column C
            // through I.
            h8.Range["I34"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"7\"),0)";
            h8.Range["I35"].FormulaLocal = "=I33-I34";
            h8.Range["I36"].FormulaLocal = "=SUMA(C35:I35)";

            // Marks I7, I8 and I32, the cells this method leaves without formulas but that I9 and
            // I33 read. The comma in the address joins both areas into one Range.
            h8.Range["I7:I8,I32"].Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            h8.Range["I7:I8,I32"].Font.Color = Excel.XlRgbColor.rgbBlack;

            //CATEGORIAS
            string cat71 = (string)h1.Range["F7"].Value;
            // Labels go into column C rows 5 to 31, skipping rows 10 to 12, 14, 16 to 19 and 25.
            // The source cells on h1 are not read in grid order, so each pair must be matched by
            // its addresses. The (string) cast fails if a source cell holds a number. An empty
            // source cell gives null, and the concatenation then writes only the two apostrophes.
            h8.Range["C5"].Value = "''" + cat71;
            string cat715 = (string)h1.Range["G7"].Value;
            h8.Range["C6"].Value = "''" + cat715;
            string cat717 = (string)h1.Range["G8"].Value;
            h8.Range["C7"].Value = "''" + cat717;
            string cat718 = (string)h1.Range["F8"].Value;
            h8.Range["C8"].Value = "''" + cat718;
            string cat719 = (string)h1.Range["F9"].Value;
            h8.Range["C9"].Value = "''" + cat719;
            string cat7110 = (string)h1.Range["G9"].Value;
            // Row 13 gets a label while rows 10 to 12 stay unlabelled. C13 comes from G9, even
            // though F9 fills C9.
            h8.Range["C13"].Value = "''" + cat7110;
            string cat7111 = (string)h1.Range["F11"].Value;
            h8.Range["C15"].Value = "''" + cat7111;
            string cat7112 = (string)h1.Range["F12"].Value;
            // The rows 20 to 24 labels come from F12, H8, H9, F10 and G10, in that order.
            h8.Range["C20"].Value = "''" + cat7112;
            string cat7113 = (string)h1.Range["H8"].Value;
            h8.Range["C21"].Value = "''" + cat7113;
            string cat7114 = (string)h1.Range["H9"].Value;
            h8.Range["C22"].Value = "''" + cat7114;
            string cat7115 = (string)h1.Range["F10"].Value;
            h8.Range["C23"].Value = "''" + cat7115;
            string cat7116 = (string)h1.Range["G10"].Value;
            h8.Range["C24"].Value = "''" + cat7116;
            string cat7117 = (string)h1.Range["H10"].Value;
            // The rows 26 to 28 labels come from column H of h1, rows 10 to 12.
            h8.Range["C26"].Value = "''" + cat7117;
            string cat7118 = (string)h1.Range["H11"].Value;
            h8.Range["C27"].Value = "''" + cat7118;
            string cat7119 = (string)h1.Range["H12"].Value;
            h8.Range["C28"].Value = "''" + cat7119;
            // G11 labels row 29.
            string cat7120 = (string)h1.Range["G11"].Value;
            h8.Range["C29"].Value = "''" + cat7120;
            string cat7121 = (string)h1.Range["G12"].Value;
            h8.Range["C30"].Value = "''" + cat7121;
            // F13 labels row 31, which nets CFDIE rows.
            string cat7122 = (string)h1.Range["F13"].Value;
            h8.Range["C31"].Value = "''" + cat7122;
        }

        /// <summary>
        /// Same layout as M7 for month 8 in column J, with helper row 9 (AB9 to AG9) and month
        /// criterion "8". This method leaves column C untouched.
        /// </summary>
        public void M8() {
            // Year text again, which here feeds both the J6 key and the CFDIC keys of rows 20 to
            // 24.
            string año = Convert.ToString(h1.Range["C3"].Value);

            // Month-8 income from CFDIE column O, G "I" plus G "P", built like I5.
            h8.Range["J5"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$"
                                                              + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"8\",CFDIE!$G$2:$G$"
                                                              + tReg + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg
                                                              + ",CFDIE!$L$2:$L$" + tReg + ",\"8\",CFDIE!$G$2:$G$" + tReg
                                                              + ",\"P\"),0)";

            // The text of h1 C3 is pasted into the formula as a literal, and Excel's & joins it
            // with "08". I6 instead references INICIO!C3 inside the sheet. So a later change to
            // that sheet cell updates I6, but J6 changes only when M8 runs again. Like I6, this
            // formula has no SI.ERROR.
            h8.Range["J6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$"
                                                              + tReg + ",CFDIC!$Y$2:$Y$" + tReg
                                                              + "," + año + " & \"08\",CFDIC!$G$2:$G$"
                                                              + tReg + ",\"I\",CFDIC!$Z$2:$Z$"
                                                              + tReg + ",\"PUE\")*-1";

            // J7 and J8 are manual inputs, highlighted at the end of the method.
            h8.Range["J9"].FormulaLocal = "=J5+J6+J7-J8";
            // The running total C9:J9 covers one more column than I10 does.
            h8.Range["J10"].FormulaLocal = "=SUMA(C9:J9)";

            // The approximate lookup for month 8 reads AB9 and uses the same AC2:AE6 table as
            // month 7, so the ascending-order rule applies here too.
            h8.Range["AF9"].FormulaLocal = "=SI.ERROR(BUSCARV(AB9,AC2:AE6,3,VERDADERO),0)";
            h8.Range["AG9"].FormulaLocal = "=(AB9*AF9)/100";
            h8.Range["J11"].FormulaLocal = "=AF9";
            h8.Range["J12"].FormulaLocal = "=AG9";

            // CFDIE column S for month 8 with G "I". J14 subtracts it from J12, and J15 takes DYP
            // column H for month "8".
            h8.Range["J13"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$"
                                                              + tReg + ",CFDIE!$L$2:$L$" + tReg
                                                              + ",\"8\",CFDIE!$G$2:$G$"
                                                              + tReg + ",\"I\"),0)";
            h8.Range["J14"].FormulaLocal = "=SI.ERROR(J12-J13,0)";
            h8.Range["J15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"8\"),0)";
            h8.Range["J16"].FormulaLocal = "=J14-J15";
            h8.Range["J17"].FormulaLocal = "=SUMA(C16:J16)";

            // Rows 20 to 24 for month 8 follow the I20 to I24 pattern, with criterion "8" and the
            // CFDIC key made of the year followed by 08.
            h8.Range["J20"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"8\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg
                                                               + ",CFDIE!$L$2:$L$" + tReg + ",\"8\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "08,CFDIC!$G$2:$G$"
                                                               + tReg + ",\"I\"),0)";
            h8.Range["J21"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"8\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"8\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "08,CFDIC!$G$2:$G$" + tReg
                                                               + ",\"I\"),0)";
            h8.Range["J22"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"8\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"8\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "08,CFDIC!$G$2:$G$" + tReg
                                                               + ",\"I\"),0)";
            h8.Range["J23"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"8\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"8\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "08,CFDIC!$G$2:$G$" + tReg
                                                               + ",\"I\"),0)";
            // CFDIE P against CFDIC N, which J33 starts from.
            h8.Range["J24"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"8\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"8\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$"
                                                               + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + año
                                                               + "08,CFDIC!$G$2:$G$" + tReg
                                                               + ",\"I\"),0)";
            // CFDIR netting, rows 26 to 30 for month 8, with no CFDIC deduction.
            h8.Range["J26"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$"
                                                              + tReg + ",\"8\",CFDIR!$G$2:$G$"
                                                              + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$"
                                                              + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"8\",CFDIR!$G$2:$G$" + tReg
                                                              + ",\"E\"),0)";
            h8.Range["J27"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$"
                                                               + tReg + ",\"8\",CFDIR!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$"
                                                               + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"8\",CFDIR!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            h8.Range["J28"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$"
                                                               + tReg + ",\"8\",CFDIR!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$"
                                                               + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"8\",CFDIR!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            h8.Range["J29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$"
                                                               + tReg + ",\"8\",CFDIR!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$"
                                                               + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"8\",CFDIR!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            h8.Range["J30"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$"
                                                               + tReg + ",\"8\",CFDIR!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$"
                                                               + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"8\",CFDIR!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            // CFDIE column R, the second of the three rows that J33 subtracts.
            h8.Range["J31"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$"
                                                               + tReg + ",\"8\",CFDIE!$G$2:$G$"
                                                               + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$"
                                                               + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"8\",CFDIE!$G$2:$G$" + tReg
                                                               + ",\"E\"),0)";
            // J32 is manual. J33 to J36 follow the same chain as I33 to I36, with the running
            // total now reaching column J.
            h8.Range["J33"].FormulaLocal = "=J24-SUMA(J30:J32)";
            h8.Range["J34"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"8\"),0)";
            h8.Range["J35"].FormulaLocal = "=J33-J34";
            h8.Range["J36"].FormulaLocal = "=SUMA(C35:J35)";

            // Highlights J7, J8 and J32, the inputs this method does not fill, which J9 and J33
            // read.
            h8.Range["J7:J8,J32"].Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            h8.Range["J7:J8,J32"].Font.Color = Excel.XlRgbColor.rgbBlack;
        }
    }
}
