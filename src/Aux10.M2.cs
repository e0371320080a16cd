/*
 * Fills a fixed layout on sheet h10 with Spanish-locale worksheet formulas, so Excel rather than
 * C# computes every figure and the sheet recalculates when the source sheets change. Most amounts
 * are conditional sums over rows 2 to nReg1 of the CFDIE, CFDIR, CFDIC and CFDIN sheets. They are
 * filtered on column L equal to "2" and on the letter in column G. Results flow down column D into
 * a base, then a bracket lookup in the AB3:AH3 helper cells, then net balances. Several
 * running-total cells add column C to column D.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    partial class Aux10
    {
        #region Funciones y Procedimientos
        /// <summary>
        /// Must run after nReg1 is set and after h1 and h10 refer to open sheets. Because
        /// FormulaLocal is used, Excel's locale must accept these function names and the comma as
        /// argument separator.
        /// </summary>
        public void M2()
        {
            string anio = Convert.ToString(h1.Range["C3"].Value);
            // SI.ERROR turns any error into 0. The two SUMAR.SI.CONJUNTO calls differ only in the
            // G criterion, so rows marked "I" and rows marked "P" are both added.
            h10.Range["D6"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // anio comes from C3 on h1 and is concatenated raw into the formula, so C3 must hold
            // something Excel can evaluate as an expression; with "02" appended it matches column
            // Y of CFDIC.
            h10.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"02\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"I\")*-1";
            // D6:D10 also takes in D8 to D10, which this method does not write, and D11 is
            // subtracted from that sum.
            h10.Range["D12"].FormulaLocal = "=SUMA(D6:D10)-D11";
            // Running total: the value in C12 plus the value in D12.
            h10.Range["D13"].FormulaLocal = "=SUMA(C12:D12)";
            h10.Range["D15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // Unlike the other sums, the AM criterion here is the number 2 and the ranges are
            // relative.
            h10.Range["D16"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!J2:J" + nReg1.ToString() + ",CFDIN!AM2:AM" + nReg1.ToString() + ",2)";
            h10.Range["D17"].FormulaLocal = "=INVERSIONES!Q3/12";
            // Rows with G equal to "E" are made negative by the *-1, and D24 then adds them.
            h10.Range["D23"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\")*-1";
            h10.Range["D24"].FormulaLocal = "=SUMA(D15:D21)-D22+D23";
            h10.Range["D25"].FormulaLocal = "=SUMA(C24:D24)";
            // Floors the result at zero: with D13 = 500 and D25 = 800 the result is 0, not -300.
            h10.Range["D26"].FormulaLocal = "=SI(D13-D25<0,0,D13-D25)";
            h10.Range["AB3"].FormulaLocal = "=D26";
            // Z1 must hold a prefix such as a sheet reference ending in "!", because it is joined
            // to "$F$2:$F$12" and resolved by INDIRECTO. Match mode -1 returns the largest F value
            // not above AB3, and the search runs from first to last.
            h10.Range["AC3"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$3,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            h10.Range["AD3"].FormulaLocal = "=AB3-AC3";
            h10.Range["AE3"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$3,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            // Worked trace: AB3 = 10000 matches a row with F = 8000, E = 10 and G = 500. That
            // gives AD3 = 2000 and AF3 = 200, so AH3 = 700. AH3 is floored at zero and copied to
            // D27.
            h10.Range["AF3"].FormulaLocal = "=(AD3*AE3)/100";
            h10.Range["AG3"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$3,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            h10.Range["AH3"].FormulaLocal = "=SI(AF3+AG3>0,AF3+AG3,0)";
            h10.Range["D27"].FormulaLocal = "=AH3";
            // Shows the effective rate D27/D26 with two decimals. When D26 is 0, the division
            // error yields 0.
            h10.Range["B27"].FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(D27/D26*100,2),0) & \" % )\"";
            h10.Range["D29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\"),0)";
            h10.Range["D30"].FormulaLocal = "=SUMA(C29:D29)";
            // Floored at zero in the same way as D26.
            h10.Range["D31"].FormulaLocal = "=SI(D27-D28-D30<0,0,D27-D28-D30)";
            // DYP is read over a fixed block, rows 5 to 27, not up to nReg1.
            h10.Range["D32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"2\"),0)";
            h10.Range["D33"].FormulaLocal = "=SUMA(C32:D32)";
            h10.Range["D34"].FormulaLocal = "=D31-D33";
            h10.Range["D37"].FormulaLocal = "=D6+D7";
            // Each of D38 to D40 takes a CFDIE column for rows not marked "E" and subtracts the
            // "E" rows. It then subtracts the matching CFDIC column for "I" rows that carry the
            // anio&"02" key, and any error gives 0.
            h10.Range["D38"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"02\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["D39"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"02\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["D40"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"02\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            // D37 holds D6+D7.
            h10.Range["D41"].FormulaLocal = "=D37-D38-D39-D40";
            h10.Range["D42"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"02\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["D43"].FormulaLocal = "=D24";
            // Follows the same non-"E" minus "E" pattern as D38 to D40, but on CFDIR and with no
            // CFDIC term.
            h10.Range["D44"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["D45"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["D46"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["D47"].FormulaLocal = "=D43-D44-D45-D46";
            h10.Range["D49"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["D50"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"2\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            // ENTERO rounds down, so -10.5 becomes -11. D48 and D51 are read here but not written
            // by this method.
            h10.Range["D52"].FormulaLocal = "=ENTERO(D42+D48-SUMA(D49:D51))";
            h10.Range["D53"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"2\"),0)";
            h10.Range["D54"].FormulaLocal = "=D52-D53";
            h10.Range["D55"].FormulaLocal = "=SUMA(C54:D54)";
            // Sets only the fill color of these four header cells and leaves their values
            // unchanged.
            h10.Range["D5,D14,D37,D43"].Interior.Color = Excel.XlRgbColor.rgbLightGray;
        }
        #endregion
    }
}
