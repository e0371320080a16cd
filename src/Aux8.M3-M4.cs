/*
 * Writes a fixed block of worksheet formulas into h8, one column per method. M3 fills column E
 * using criterion "3" and key suffix "03", and M4 fills column F using "4" and "04"; otherwise the
 * two build the same formulas. Each formula sums rows 2 through tReg of the CFDIE, CFDIC and CFDIR
 * sheets, or rows 5 to 27 of DYP, filtered by a column-L value and a column-G code. Later rows
 * combine those sums into differences and running totals that start at column C. tReg and h1's C3
 * value are concatenated into the formula text at the moment of assignment, so they must be set
 * before either method runs, and later changes to them do not reach the sheet.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Excel;
using System.Data.SqlClient;

namespace RENRALIN
{
    partial class Aux8
    {
        /// <summary>
        /// Only assigns formulas and colors, so formulas can refer to cells set further down; Excel
        /// resolves the references when it recalculates. E7, E8 and E32 get no formula here but are
        /// read by E9 and E33.
        /// </summary>
        public void M3()
        {
            // Sums CFDIE column O where column L is "3", once for G = "I" and once for G = "P",
            // and adds the two. With tReg = 150 every range reads rows 2:150. SI.ERROR turns any
            // error into 0. Because FormulaLocal is used, the Spanish function names and comma
            // separators only work in an Excel whose formula language matches them.
            h8.get_Range("E5").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ",\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\")" +
                "+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ",\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"P\"),0)";
            // Not wrapped in SI.ERROR, so an error here flows into E9. The Y criterion is built by
            // Excel concatenation: with C3 holding 7 the formula contains 7 & "03" and matches
            // "703". The extra Z = "PUE" condition narrows the rows, and *-1 flips the sign, so
            // adding E6 in E9 subtracts this sum.
            h8.get_Range("E6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," + Convert.ToString(h1.get_Range("C3").Value) + " & \"03\"" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\",CFDIC!$Z$2:$Z$" + Convert.ToString(tReg) + ",\"PUE\")*-1";
            h8.get_Range("E9").FormulaLocal = "=E5+E6+E7-E8";
            // Running total from column C through this column, so the result also depends on
            // whatever C9 and D9 hold.
            h8.get_Range("E10").FormulaLocal = "=SUMA(C9:E9)";
            // Approximate-match lookup (VERDADERO) into AC2:AE6, returning the third column, AE.
            // It needs AC2:AC6 in ascending order. When AB4 is below AC2 the lookup gives #N/A,
            // which becomes 0. Row 4 is this method's helper row, and M4 uses row 5.
            h8.get_Range("AF4").FormulaLocal = "=SI.ERROR(BUSCARV(AB4,AC2:AE6,3,VERDADERO),0)";
            // Treats AF4 as a percentage of AB4: AB4 = 1000 and AF4 = 10 give 100.
            h8.get_Range("AG4").FormulaLocal = "=(AB4*AF4)/100";
            // E11 and E12 only mirror the helper cells, so the lookup and percentage are changed
            // in AF4 and AG4, not here.
            h8.get_Range("E11").FormulaLocal = "=AF4";
            h8.get_Range("E12").FormulaLocal = "=AG4";
            // Counts only G = "I" rows, unlike E5, which also adds "P".
            h8.get_Range("E13").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ",\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";
            h8.get_Range("E14").FormulaLocal = "=SI.ERROR(E12-E13,0)";
            // DYP is read over the fixed rows 5 to 27 rather than up to tReg, with column C
            // matched against "3"; rows outside that block are ignored.
            h8.get_Range("E15").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"3\"),0)";
            h8.get_Range("E16").FormulaLocal = "=E14-E15";
            // Accumulates row 16 from column C onward, the same way E10 accumulates row 9.
            h8.get_Range("E17").FormulaLocal = "=SUMA(C16:E16)";
            // Pattern shared by E20 to E24. It takes CFDIE rows with L = "3" and G other than "E"
            // (blank G is included, since <> matches empty cells), minus the same column where G =
            // "E", minus a CFDIC column where Y equals the key and G = "I". Example: 500 − 40 − 60
            // = 400. Unlike E6, the key is pasted as one literal, so C3 = 7 puts the number 703
            // straight into the formula text.
            h8.get_Range("E20").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "03" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            // Each CFDIC column in E20 to E24 sits two letters before its CFDIE column: X/V, W/U,
            // V/T, U/S and P/N.
            h8.get_Range("E21").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "03" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            h8.get_Range("E22").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "03" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            h8.get_Range("E23").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "03" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            // E24 is the base that E33 reduces by E30 through E32.
            h8.get_Range("E24").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "03" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            // E26 to E30 repeat only the first two terms, on CFDIR and with no CFDIC subtraction.
            // They read the same letters X, W, V, U, P as E20 to E24.
            h8.get_Range("E26").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            h8.get_Range("E27").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            h8.get_Range("E28").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            h8.get_Range("E29").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            h8.get_Range("E30").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            // Both terms read CFDIE column R, the VAT that clients withheld.
            h8.get_Range("E31").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"3\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            // Subtracts E30, E31 and the highlighted E32 from E24; E20 to E23 and E26 to E29 do
            // not enter this result.
            h8.get_Range("E33").FormulaLocal = "=E24-SUMA(E30:E32)";
            // Same fixed DYP block and "3" match as E15, but summing column K.
            h8.get_Range("E34").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"3\"),0)";
            h8.get_Range("E35").FormulaLocal = "=E33-E34";
            // Running total of row 35 from column C through E.
            h8.get_Range("E36").FormulaLocal = "=SUMA(C35:E35)";
            // Highlights the three cells this method leaves without formulas but that E9 and E33
            // read. The comma in the address joins two areas in one Range call.
            h8.Range["E7:E8,E32"].Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            h8.Range["E7:E8,E32"].Font.Color = Excel.XlRgbColor.rgbBlack;
        }

        /// <summary>
        /// Column F counterpart of M3. Every formula matches M3's with E replaced by F, "3" by "4",
        /// the key suffix "03" by "04", and helper row 4 by row 5. A change made to one method is
        /// not picked up by the other.
        /// </summary>
        public void M4()
        {
            // Same O-column sum as E5, filtered on L = "4".
            h8.get_Range("F5").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ",\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\")" +
                "+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ",\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"P\"),0)";
            // With C3 holding 7 the criterion becomes 7 & "04", matching "704". The *-1 again
            // makes F9 subtract this sum.
            h8.get_Range("F6").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," + Convert.ToString(h1.get_Range("C3").Value) + " & \"04\"" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\",CFDIC!$Z$2:$Z$" + Convert.ToString(tReg) + ",\"PUE\")*-1";
            h8.get_Range("F9").FormulaLocal = "=F5+F6+F7-F8";
            // Covers C9:F9, one column wider than E10, so it includes the E9 value that M3 writes.
            h8.get_Range("F10").FormulaLocal = "=SUMA(C9:F9)";
            // Helper row 5 uses the same lookup table AC2:AE6 as M3's row 4, so both columns
            // depend on AC2:AC6 staying sorted.
            h8.get_Range("AF5").FormulaLocal = "=SI.ERROR(BUSCARV(AB5,AC2:AE6,3,VERDADERO),0)";
            h8.get_Range("AG5").FormulaLocal = "=(AB5*AF5)/100";
            h8.get_Range("F11").FormulaLocal = "=AF5";
            h8.get_Range("F12").FormulaLocal = "=AG5";
            // Like E13, only G = "I" rows are counted.
            h8.get_Range("F13").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ",\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";
            h8.get_Range("F14").FormulaLocal = "=SI.ERROR(F12-F13,0)";
            // Fixed DYP rows 5 to 27, matched on C = "4".
            h8.get_Range("F15").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"4\"),0)";
            h8.get_Range("F16").FormulaLocal = "=F14-F15";
            h8.get_Range("F17").FormulaLocal = "=SUMA(C16:F16)";
            // Same three-term pattern as E20, with "4" in column L and the literal key ending in
            // 04.
            h8.get_Range("F20").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "04" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            h8.get_Range("F21").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "04" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            h8.get_Range("F22").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "04" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            h8.get_Range("F23").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "04" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            h8.get_Range("F24").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + Convert.ToString(tReg) + ",CFDIC!$Y$2:$Y$" + Convert.ToString(tReg) + "," +
                Convert.ToString(h1.get_Range("C3").Value) + "04" + ",CFDIC!$G$2:$G$" + Convert.ToString(tReg) + ",\"I\"),0)";

            // CFDIR-only rows F26 to F30 mirror E26 to E30 with L = "4".
            h8.get_Range("F26").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            h8.get_Range("F27").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            h8.get_Range("F28").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            h8.get_Range("F29").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            h8.get_Range("F30").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + Convert.ToString(tReg) + ",CFDIR!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIR!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            // As in E31, both terms are taken from CFDIE.
            h8.get_Range("F31").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + Convert.ToString(tReg) + ",CFDIE!$L$2:$L$" + Convert.ToString(tReg) + ","
                + "\"4\",CFDIE!$G$2:$G$" + Convert.ToString(tReg) + ",\"E\"),0)";

            // F24 minus F30, F31 and the highlighted F32.
            h8.get_Range("F33").FormulaLocal = "=F24-SUMA(F30:F32)";
            h8.get_Range("F34").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"4\"),0)";
            h8.get_Range("F35").FormulaLocal = "=F33-F34";
            // Running total of row 35 from column C through F, so it includes M3's E35.
            h8.get_Range("F36").FormulaLocal = "=SUMA(C35:F35)";
            // Marks F7, F8 and F32, which get no formula here but feed F9 and F33.
            h8.Range["F7:F8,F32"].Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            h8.Range["F7:F8,F32"].Font.Color = Excel.XlRgbColor.rgbBlack;
        }
    }
}
