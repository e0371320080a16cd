/*
 * Writes Excel formulas into sheet h10 rather than computed values, so the results keep tracking
 * later edits to the source sheets. M12 fills column N with SUMIFS totals taken from the CFDIE,
 * CFDIC, CFDIR, CFDIN, DYP and INVERSIONES sheets, then chains them into running totals, a bracket
 * lookup and net balances. DIOTM1 to DIOTM4 fill columns Q and R for each entry listed in column
 * P. All of them use nReg1 as the last row of every source range, so it must be set before any
 * call. The four DIOTM methods write identical formula text and differ only in the number stored
 * in R1, which every one of those formulas reads, so whichever runs last sets the period for all
 * rows.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Excel;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RENRALIN
{
    partial class Aux10
    {
        /// <summary>
        /// Fills column N of h10. Each period total is selected by a criterion "12" against column
        /// L or column C, or by the year plus "12" against CFDIC column Y. The formulas use Spanish
        /// function names through FormulaLocal, so they parse only under an Excel locale that has
        /// those names and a comma list separator.
        /// </summary>
        public void M12()
        {
            // The value is spliced unquoted into the CFDIC criteria as anio & "12". For a value v,
            // Excel matches column Y against the text v followed by "12". C3 must hold a value, or
            // the formula begins with a bare & and will not parse.
            string anio = Convert.ToString(h1.Range["C3"].Value);
            // Adds the rows typed "I" and "P" in column G as two SUMIFS. SI.ERROR turns any error
            // into 0.
            h10.Range["N6"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // The CFDIC total is negated so that the plain SUMA in N12 subtracts it.
            h10.Range["N7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"12\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"I\")*-1";
            // N8 to N11 are not written here, so they keep whatever the sheet already holds.
            h10.Range["N12"].FormulaLocal = "=SUMA(N6:N10)-N11";
            // C12:N12 is the running total across the row. The other SUMA(C..:N..) cells below
            // follow the same pattern.
            h10.Range["N13"].FormulaLocal = "=SUMA(C12:N12)";
            h10.Range["N15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // The criterion here is the number 12, not the text "12" used against column L in the
            // other sheets.
            h10.Range["N16"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!J2:J" + nReg1.ToString() + ",CFDIN!AM2:AM" + nReg1.ToString() + ",12)";
            // Sets N17 to the remainder, so that C17:N17 adds up exactly to INVERSIONES!AD3.
            h10.Range["N17"].FormulaLocal = "=INVERSIONES!$AD$3-SUMA(C17:M17)";
            // Rows typed "E" are negated so that N24 can add them back with +N23.
            h10.Range["N23"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\")*-1";
            h10.Range["N24"].FormulaLocal = "=SUMA(N15:N21)-N22+N23";
            h10.Range["N25"].FormulaLocal = "=SUMA(C24:N24)";
            // Floors the difference at zero. For example, N13 = 500 and N25 = 800 gives 0, not
            // -300.
            h10.Range["N26"].FormulaLocal = "=SI(N13-N25<0,0,N13-N25)";
            // AB13 to AH13 form a bracket lookup on the accumulated amount in AB13.
            h10.Range["AB13"].FormulaLocal = "=N26";
            // The text in Z1 is prefixed to the address, so it must name a sheet ending in "!", or
            // be blank for this sheet. Match mode -1 returns the largest F value that is not above
            // AB13. For example, with limits 0, 10000 and 20000 and AB13 = 15000, the result is
            // 10000.
            h10.Range["AC13"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$13,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            h10.Range["AD13"].FormulaLocal = "=AB13-AC13";
            // Takes column E from the same bracket row as AC13. Continuing the example, E = 10
            // gives AF13 = 5000*10/100 = 500.
            h10.Range["AE13"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$13,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            h10.Range["AF13"].FormulaLocal = "=(AD13*AE13)/100";
            h10.Range["AG13"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$13,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            // Adds the bracket's column G value to AF13. With G = 300 the result is 800, and any
            // negative sum becomes 0.
            h10.Range["AH13"].FormulaLocal = "=SI(AF13+AG13>0,AF13+AG13,0)";
            h10.Range["N27"].FormulaLocal = "=AH13";
            // DECIMAL(N27/N26*100,2) fails when N26 is 0, and the label then shows 0.
            h10.Range["B27"].FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(N27/N26*100,2),0) & \" % )\"";
            // Only rows typed "I" count here, unlike the net formulas further down.
            h10.Range["N29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\"),0)";
            h10.Range["N30"].FormulaLocal = "=SUMA(C29:N29)";
            // N28 is read but not written here.
            h10.Range["N31"].FormulaLocal = "=SI(N27-N28-N30<0,0,N27-N28-N30)";
            // DYP is searched over the fixed rows 5 to 27, not up to nReg1.
            h10.Range["N32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"12\"),0)";
            h10.Range["N33"].FormulaLocal = "=SUMA(C32:N32)";
            h10.Range["N34"].FormulaLocal = "=N31-N33";
            h10.Range["N37"].FormulaLocal = "=N6+N7";
            // Each net amount is the non-"E" rows minus the "E" rows minus the CFDIC rows for the
            // year plus "12". The criterion "<>E" also matches blank G cells. N39, N40 and N42
            // repeat this pattern on other columns.
            h10.Range["N38"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"12\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["N39"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"12\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["N40"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"12\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            // N41 depends on N37, which is N6+N7, so N6 and N7 must stay in place.
            h10.Range["N41"].FormulaLocal = "=N37-N38-N39-N40";
            h10.Range["N42"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"12\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["N43"].FormulaLocal = "=N24";
            // N44 to N46 follow the same net pattern on CFDIR, without a CFDIC term.
            h10.Range["N44"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["N45"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["N46"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["N47"].FormulaLocal = "=N43-N44-N45-N46";
            h10.Range["N49"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["N50"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"12\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            // ENTERO rounds down toward negative infinity, so -10.5 becomes -11. N48 and N51 are
            // read but not written here.
            h10.Range["N52"].FormulaLocal = "=ENTERO(N42+N48-SUMA(N49:N51))";
            h10.Range["N53"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"12\"),0)";
            h10.Range["N54"].FormulaLocal = "=N52-N53";
            h10.Range["N55"].FormulaLocal = "=SUMA(C54:N54)";
            // Shades only those four cells. No other formatting is applied.
            h10.Range["N5,N14,N37,N43"].Interior.Color = Excel.XlRgbColor.rgbLightGray;
        }
        /// <summary>
        /// Fills Q (paid) and R (VAT) for each supplier row from 5 through the last non-empty P
        /// row found from nReg1 upward. If that last row is above 5, the loop does nothing.
        /// </summary>
        public void DIOTM1()
        {
            // Application.Range resolves against the active sheet, so the sheet that is active
            // when this is called decides which column P is scanned. End(xlUp) reaches the last
            // filled row only when P at row nReg1 is blank; otherwise it stops at the top of the
            // filled block that contains that cell.
            var ultimareg = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[Excel.XlDirection.xlUp];
            // Selecting the cell moves the user's view; the loop does not depend on it.
            ultimareg[1].Select();
            for (int i = 5; i <= ultimareg.Row; i++)
            {
                // Runs on every pass, so focus ends on Q4 regardless of how many rows are filled.
                h10.Range["Q4"].Activate();
                // Every Q and R formula reads $R$1 rather than a literal, so changing R1
                // recomputes all rows at once. Setting R1 to 0 forces all of them to 0.
                h10.Range["R1"].Value = 1;
                // Takes the sum of CFDIR column O where column E equals this row's P value and
                // column L equals R1. It subtracts the rows typed "E" whose column V equals
                // INICIO!C3 followed by R1, with no padding, so R1 = 1 appends just "1".
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                // Follows the same shape as Q, using column P in place of O and N in place of M.
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
            }
        }
        /// <summary>
        /// Identical to DIOTM1 except that R1 is set to 2.
        /// </summary>
        public void DIOTM2()
        {
            var ultimareg = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[Excel.XlDirection.xlUp];
            ultimareg[1].Select();
            for (int i = 5; i <= ultimareg.Row; i++)
            {
                h10.Range["Q4"].Activate();
                // Overwrites the period that any earlier DIOTM call left in R1, which also changes
                // every row that call wrote.
                h10.Range["R1"].Value = 2;
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";                
            }
        }
        /// <summary>
        /// Identical to DIOTM1 except that R1 is set to 3.
        /// </summary>
        public void DIOTM3()
        {
            var ultimareg = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[Excel.XlDirection.xlUp];
            ultimareg[1].Select();
            for (int i = 5; i <= ultimareg.Row; i++)
            {
                h10.Range["Q4"].Activate();
                h10.Range["R1"].Value = 3;
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";                
            }
        }
        /// <summary>
        /// Identical to DIOTM1 except that R1 is set to 4.
        /// </summary>
        public void DIOTM4()
        {
            var ultimareg = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[Excel.XlDirection.xlUp];
            ultimareg[1].Select();
            for (int i = 5; i <= ultimareg.Row; i++)
            {
                h10.Range["Q4"].Activate();
                h10.Range["R1"].Value = 4;
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";                
            }
        }
    }
}
