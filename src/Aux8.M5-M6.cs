/*
 * Writes Spanish-locale worksheet formulas into one column of h8 per method: M5 fills column G
 * using criterion "5", and M6 fills column H using "6". Each column follows one chain. A base sum
 * taken from CFDIE and CFDIC is adjusted, then passed through a lookup against the AC2:AE6 table.
 * It is then reduced by DYP amounts, and each result is also added up across columns starting at
 * C. A second block then nets CFDIE, CFDIR and CFDIC amounts in the same way. Both methods depend
 * on the field tReg as the last data row and on h1's C3 for the criterion text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    partial class Aux8
    {
        /// <summary>
        /// Subproceso del archivo de ingresos, registra informacion de la pestaña Resultados
        /// </summary>

        public void M5()
        {
            // Read once and spliced into the G20–G24 formulas without quotes. If C3 holds a
            // number, the criterion becomes a bare numeric literal, with that number followed
            // directly by 05. G6 instead builds the criterion as text from INICIO!$C$3 & "05".
            string anio = Convert.ToString(h1.Range["C3", Type.Missing].Value);
            // FormulaLocal parses these strings in the user's Excel language, so SI.ERROR,
            // SUMAR.SI.CONJUNTO, SUMA and BUSCARV are IFERROR, SUMIFS, SUM and VLOOKUP. Every data
            // range runs from row 2 to tReg, so tReg = 100 gives CFDIE!$O$2:$O$100. This cell adds
            // the O amounts of rows whose L is "5" and whose G is "I" to those whose G is "P".
            h8.Range["G5", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"P\"),0)";
            // The product with -1 makes this sum enter G9 with a negative sign. This formula has
            // no SI.ERROR wrapper, so an error here passes on into G9 and G10.
            h8.Range["G6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + ",INICIO!$C$3 & \"05\",CFDIC!$G$2:$G$" + tReg + ",\"I\",CFDIC!$Z$2:$Z$" + tReg + ",\"PUE\")*-1";
            h8.Range["G9", Type.Missing].FormulaLocal = "=G5+G6+G7-G8";
            // A running total from column C to this column. M6 widens it to C9:H9, so H10 also
            // includes G9.
            h8.Range["G10", Type.Missing].FormulaLocal = "=SUMA(C9:G9)";
            // BUSCARV with VERDADERO is an approximate match. It returns the AE value of the last
            // AC2:AC6 row not greater than AB6, which needs AC sorted ascending. If AB6 is below
            // AC2, the #N/A result becomes 0.
            h8.Range["AF6", Type.Missing].FormulaLocal = "=SI.ERROR(BUSCARV(AB6,AC2:AE6,3,VERDADERO),0)";
            // For example, AB6 = 2000 and AF6 = 1.5 give 30.
            h8.Range["AG6", Type.Missing].FormulaLocal = "=(AB6*AF6)/100";
            h8.Range["G11", Type.Missing].FormulaLocal = "=AF6";
            h8.Range["G12", Type.Missing].FormulaLocal = "=AG6";
            // Sums the S amounts of CFDIE rows with L = "5" and G = "I". This amount is subtracted
            // from G12 in the next cell.
            h8.Range["G13", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Range["G14", Type.Missing].FormulaLocal = "=SI.ERROR(G12-G13,0)";
            // DYP is read over the fixed rows 5–27, not up to tReg, so any DYP row outside that
            // range is ignored.
            h8.Range["G15", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"5\"),0)";
            h8.Range["G16", Type.Missing].FormulaLocal = "=G14-G15";
            // Cumulative like G10, starting from column C.
            h8.Range["G17", Type.Missing].FormulaLocal = "=SUMA(C16:G16)";
            // For each of G20–G24, the result is the CFDIE sum where G is not "E", minus the sum
            // where G is "E", minus a CFDIC sum for the year criterion with G = "I". For example,
            // 1000 − 200 − 50 = 750. A "<>E" criterion also matches blank G cells. SI.ERROR covers
            // the whole expression, so any error gives 0.
            h8.Range["G20", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "05,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            // Same pattern as G20, using CFDIE W and CFDIC U.
            h8.Range["G21", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "05,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Range["G22", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "05,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Range["G23", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "05,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            // Same pattern as G20, using CFDIE P and CFDIC N. G33 later starts from this value.
            h8.Range["G24", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "05,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            // G26–G30 use the CFDIR sheet with the same "<>E" minus "E" netting, but with no CFDIC
            // term subtracted.
            h8.Range["G26", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Range["G27", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Range["G28", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Range["G29", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Range["G30", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"5\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            // Same netting as the CFDIR rows, but it reads CFDIE column R.
            h8.Range["G31", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"5\",CFDIE!$G$2:$G$" + tReg + ",\"E\"),0)";
            // SUMA(G30:G32) includes G32, which gets no formula here and is highlighted below. G31
            // is counted as well.
            h8.Range["G33", Type.Missing].FormulaLocal = "=G24-SUMA(G30:G32)";
            // The DYP K amounts for criterion "5" are subtracted from G33 in G35.
            h8.Range["G34", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"5\"),0)";
            h8.Range["G35", Type.Missing].FormulaLocal = "=G33-G34";
            // Cumulative total from column C, like G10 and G17.
            h8.Range["G36", Type.Missing].FormulaLocal = "=SUMA(C35:G35)";
            // Highlights G7, G8 and G32. These are the cells in this chain that the method leaves
            // without a formula but that G9 and G33 read.
            h8.Range["G7:G8,G32", Type.Missing].Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            h8.Range["G7:G8,G32", Type.Missing].Font.Color = Excel.XlRgbColor.rgbBlack;
        }

        /// <summary>
        /// Same layout as M5, shifted one column to the right (G to H). It uses row 7 for the
        /// AB/AF/AG cells and "6"/"06" as the criteria. It reads the same AC2:AE6 lookup table and
        /// the same DYP rows 5–27.
        /// </summary>
        public void M6()
        {
            // Spliced unquoted into H20–H24, giving the C3 value followed by 06.
            string anio = Convert.ToString(h1.Range["C3", Type.Missing].Value);
            // Adds the O amounts of CFDIE rows with L = "6" and G = "I" or "P". Errors give 0.
            h8.Range["H5", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"P\"),0)";
            // Negated with -1 like G6, with the criterion built from INICIO!$C$3 & "06". There is
            // no error wrapper here.
            h8.Range["H6", Type.Missing].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + ",INICIO!$C$3 & \"06\",CFDIC!$G$2:$G$" + tReg + ",\"I\",CFDIC!$Z$2:$Z$" + tReg + ",\"PUE\")*-1";
            h8.Range["H9", Type.Missing].FormulaLocal = "=H5+H6+H7-H8";
            // Spans C9:H9, so changing M5's G9 also changes this total.
            h8.Range["H10", Type.Missing].FormulaLocal = "=SUMA(C9:H9)";
            // Looks up AB7 in the same AC2:AE6 table as AF6, so both columns share one sorted
            // table.
            h8.Range["AF7", Type.Missing].FormulaLocal = "=SI.ERROR(BUSCARV(AB7,AC2:AE6,3,VERDADERO),0)";
            // For example, AB7 = 500 and AF7 = 2 give 10.
            h8.Range["AG7", Type.Missing].FormulaLocal = "=(AB7*AF7)/100";
            h8.Range["H11", Type.Missing].FormulaLocal = "=AF7";
            h8.Range["H12", Type.Missing].FormulaLocal = "=AG7";
            // S amounts for L = "6" and G = "I", subtracted from H12 in H14.
            h8.Range["H13", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Range["H14", Type.Missing].FormulaLocal = "=SI.ERROR(H12-H13,0)";
            // Same fixed DYP rows as G15, filtered on "6".
            h8.Range["H15", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"6\"),0)";
            h8.Range["H16", Type.Missing].FormulaLocal = "=H14-H15";
            h8.Range["H17", Type.Missing].FormulaLocal = "=SUMA(C16:H16)";
            // The same three-part netting as G20 for criterion "6". A non-"E" sum minus an "E" sum
            // minus the CFDIC amount gives, for example, 400 − 0 − 25 = 375.
            h8.Range["H20", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "06,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Range["H21", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "06,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Range["H22", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "06,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Range["H23", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$U$2:$U$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$S$2:$S$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "06,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            h8.Range["H24", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + tReg + ",CFDIC!$Y$2:$Y$" + tReg + "," + anio + "06,CFDIC!$G$2:$G$" + tReg + ",\"I\"),0)";
            // CFDIR netting for "6" without a CFDIC term, as in G26–G30.
            h8.Range["H26", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Range["H27", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Range["H28", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Range["H29", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$U$2:$U$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            h8.Range["H30", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + tReg + ",CFDIR!$L$2:$L$" + tReg + ",\"6\",CFDIR!$G$2:$G$" + tReg + ",\"E\"),0)";
            // CFDIE column R netted for "6", as in G31.
            h8.Range["H31", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + tReg + ",CFDIE!$L$2:$L$" + tReg + ",\"6\",CFDIE!$G$2:$G$" + tReg + ",\"E\"),0)";
            // Reads H32, which this method highlights instead of filling.
            h8.Range["H33", Type.Missing].FormulaLocal = "=H24-SUMA(H30:H32)";
            h8.Range["H34", Type.Missing].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"6\"),0)";
            h8.Range["H35", Type.Missing].FormulaLocal = "=H33-H34";
            // Cumulative across C35:H35, so it includes M5's G35.
            h8.Range["H36", Type.Missing].FormulaLocal = "=SUMA(C35:H35)";
            // Marks H7, H8 and H32, the cells without formulas that H9 and H33 depend on.
            h8.Range["H7:H8,H32", Type.Missing].Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            h8.Range["H7:H8,H32", Type.Missing].Font.Color = Excel.XlRgbColor.rgbBlack;
        }
    }
}
