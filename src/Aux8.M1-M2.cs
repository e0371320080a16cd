/*
 * Writes Spanish-locale Excel formulas into one monthly column of h8 for each month: M1 fills
 * column C using month criterion "1" and key year&"01", and M2 fills column D using "2" and
 * year&"02". Each formula totals rows 2 through tReg of the CFDIE, CFDIC and CFDIR sheets, or rows
 * 5 to 27 of DYP, filtered by that month, and later rows in the column combine those totals. Rows
 * 7, 8 and 32 get no formula, but other formulas read them, and they are shaded light green. M2's
 * running totals add column C, so they include month 1 only once M1 has filled it.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
namespace RENRALIN
{
    partial class Aux8
    {
        /// <summary>
        /// Fills column C for month 1. As the first month, its rows 10, 17 and 36 copy this month's
        /// value instead of summing earlier columns.
        /// </summary>
        public void M1()
        {
            // The year comes from h1 cell C3 and is spliced into the CFDIC criteria as raw text.
            // With 2023 there, row 6 matches "2023" & "01" (the text 202301), and rows 20 to 24
            // match the literal 202301.
            String anio = Convert.ToString(h1.Cells[3, 3].Value);

            // FormulaLocal takes formulas in the user's Excel language, so SI.ERROR,
            // SUMAR.SI.CONJUNTO, BUSCARV and SUMA must stay in their Spanish form. This sums CFDIE
            // column O over rows 2 to tReg where L is "1" and G is "I", adds the same sum for G
            // equal to "P", and shows 0 if either part errors.
            h8.Cells[5, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"I\")+" +
                "SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"P\"),0)";
            // Sums CFDIC column M for rows whose Y equals the year-month key, G is "I" and Z is
            // "PUE", then negates the total so the plain addition in row 9 subtracts it.
            h8.Cells[6, 3].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + " & \"01\"," +
                "CFDIC!$G$2:$G$" + tReg + ",\"I\",CFDIC!$Z$2:$Z$" + tReg + ",\"PUE\")*-1";
            // This method writes no formula in C7 or C8; they are shaded green at the end. Row 9
            // is C5 plus the negative C6 plus C7 minus C8, so 1000, -200, 50 and 30 give 820.
            h8.Cells[9, 3].FormulaLocal = "=C5+C6+C7-C8";
            h8.Cells[10, 3].FormulaLocal = "=C9";

            // Row 2 of columns AF and AG belongs to month 1, and AB2 is not written here. BUSCARV
            // with VERDADERO does an approximate match returning column AE, so AC2:AE6 must be
            // sorted ascending by AC, and an AB2 below AC2 errors and becomes 0.
            h8.Cells[2, 32].FormulaLocal = "=SI.ERROR(BUSCARV(AB2,AC2:AE6,3,VERDADERO),0)";
            // AG2 applies AF2 as a percentage of AB2, so AB2 = 20000 and AF2 = 1.5 give 300.
            h8.Cells[2, 33].FormulaLocal = "=(AB2*AF2)/100";
            h8.Cells[11, 3].FormulaLocal = "=AF2";
            h8.Cells[12, 3].FormulaLocal = "=AG2";
            // Row 13 sums CFDIE column S for month "1" with G equal to "I". Row 14 subtracts it
            // from the lookup amount in C12, and row 16 then subtracts row 15, so C16 = C12 - C13
            // - C15.
            h8.Cells[13, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[14, 3].FormulaLocal = "=SI.ERROR(C12-C13,0)";
            // DYP is read over the fixed block C5:C27 and H5:H27 rather than up to tReg, so
            // entries below row 27 there are not counted.
            h8.Cells[15, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"1\"),0)";
            h8.Cells[16, 3].FormulaLocal = "=C14-C15";
            h8.Cells[17, 3].FormulaLocal = "=C16";
            // Rows 20 to 24 share one shape over paired columns. Each takes CFDIE X, W, V, U or P
            // for month "1" with G other than "E", minus the same column with G equal to "E",
            // minus CFDIC V, U, T, S or N for the year-month key with G equal to "I". For example,
            // 500, 40 and 60 give 400.
            h8.Cells[20, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + ","+anio+"01,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[21, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio +"01,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[22, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "01,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[23, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "01,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[24, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "01,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";

            // Rows 26 to 30 repeat the same non-E minus E netting on the same five columns of
            // CFDIR, with no CFDIC term.
            h8.Cells[26, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Cells[27, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Cells[28, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Cells[29, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Cells[30, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"1\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            // Row 31 nets CFDIE column R, the VAT that clients withheld.
            h8.Cells[31, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"1\",CFDIE!$G$2:$G$" + tReg + ",\"E\"),0)";

            // Starts from the CFDIE column P net in C24 and subtracts C30 (the CFDIR column P
            // net), C31 and the green-shaded C32, so 900 - (100 + 50 + 20) = 730.
            h8.Cells[33, 3].FormulaLocal = "=C24-SUMA(C30:C32)";
            // Sums DYP column K for month "1"; row 35 subtracts it from C33, and row 36 carries
            // the result.
            h8.Cells[34, 3].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"1\"),0)";
            h8.Cells[35, 3].FormulaLocal = "=C33-C34";
            h8.Cells[36, 3].FormulaLocal = "=C35";

            // "C7:C8,C32" is a two-area union, so each call reaches the three cells this column
            // reads without writing.
            h8.Range["C7:C8,C32"].Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            h8.Range["C7:C8,C32"].Font.Color = Excel.XlRgbColor.rgbBlack;
        }

        /// <summary>
        /// Mirrors M1 row for row in column D, with month "2", key year&amp;"02" and lookup row 3,
        /// so a row changed in M1 needs the matching change here.
        /// </summary>
        public void M2 ()
        {
            String anio = Convert.ToString(h1.Cells[3, 3].Value);

            h8.Cells[5, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"I\")+" +
                "SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"P\"),0)";
            h8.Cells[6, 4].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + " & \"02\"," +
                "CFDIC!$G$2:$G$" + tReg + ",\"I\",CFDIC!$Z$2:$Z$" + tReg + ",\"PUE\")*-1";
            h8.Cells[9, 4].FormulaLocal = "=D5+D6+D7-D8";
            // SUMA(C9:D9) adds month 1's C9, making D10 a year-to-date figure. A later month in
            // column E would need C9:E9.
            h8.Cells[10, 4].FormulaLocal = "=SUMA(C9:D9)";
            
            // Month 2 uses row 3 of AB, AF and AG, but the lookup table stays at AC2:AE6, so both
            // months look up in the same table.
            h8.Cells[3, 32].FormulaLocal = "=SI.ERROR(BUSCARV(AB3,AC2:AE6,3,VERDADERO),0)";
            h8.Cells[3, 33].FormulaLocal = "=(AB3*AF3)/100";
            h8.Cells[11, 4].FormulaLocal = "=AF3";
            h8.Cells[12, 4].FormulaLocal = "=AG3";
            h8.Cells[13, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[14, 4].FormulaLocal = "=SI.ERROR(D12-D13,0)";
            h8.Cells[15, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"2\"),0)";
            h8.Cells[16, 4].FormulaLocal = "=D14-D15";
            // Running total across columns C and D, built the same way as D10.
            h8.Cells[17, 4].FormulaLocal = "=SUMA(C16:D16)";
            h8.Cells[20, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "02,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[21, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "02,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[22, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "02,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[23, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "02,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Cells[24, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "02,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";

            h8.Cells[26, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Cells[27, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Cells[28, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Cells[29, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Cells[30, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"2\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Cells[31, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-" +
                "SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"2\",CFDIE!$G$2:$G$" + tReg + ",\"E\"),0)";

            h8.Cells[33, 4].FormulaLocal = "=D24-SUMA(D30:D32)";
            h8.Cells[34, 4].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"2\"),0)";
            h8.Cells[35, 4].FormulaLocal = "=D33-D34";
            // Running total of row 35 across columns C and D, built the same way as D10.
            h8.Cells[36, 4].FormulaLocal = "=SUMA(C35:D35)";

            // Shades D7, D8 and D32, the cells in column D that these formulas read but this
            // method leaves for entry.
            h8.Range["D7:D8,D32"].Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            h8.Range["D7:D8,D32"].Font.Color = Excel.XlRgbColor.rgbBlack;
        }
    }
}
