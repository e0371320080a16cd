/*
 * Fills sheet h10, column G plus the helper row AB6:AH6, with Excel formulas. The formulas total
 * the CFDIE, CFDIR, CFDIN, INVERSIONES and DYP sheets for rows tagged "5", and the CFDIC sheet for
 * rows whose Y column equals the year from h1 C3 followed by "05". Only formulas are written, so
 * Excel recalculates the results whenever those source sheets change. Every conditional range ends
 * at row nReg1, which must already hold the last data row before M5 runs.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;


namespace RENRALIN
{
    partial class Aux10
    {
        public void M5()
        {
            // The year is pasted into the formulas unquoted, so in Excel `2024& "05"` becomes the
            // text "202405" and is compared with CFDIC column Y.
            string anio = Convert.ToString(h1.Range["C3"].Value);
            h10.Range["G6"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"P\"),0)";
            // The sum is negated so that adding row 7 into G12 subtracts it.
            h10.Range["G7"].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M${nReg1},CFDIC!$Y$2:$Y${nReg1},{anio}& \"05\",CFDIC!$G$2:$G${nReg1},\"I\")*-1";
            h10.Range["G12"].FormulaLocal = "=SUMA(G6:G10)-G11";
            // G13 sums row 12 from column C through G, so it also depends on the values already in
            // columns C to F.
            h10.Range["G13"].FormulaLocal = "=SUMA(C12:G12)";
            h10.Range["G15"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"P\"),0)";
            h10.Range["G16"].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIN!J2:J{nReg1},CFDIN!AM2:AM{nReg1},5)";
            h10.Range["G17"].FormulaLocal = "=INVERSIONES!$Q$3/12";
            h10.Range["G23"].FormulaLocal = $"=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"E\")*-1";
            h10.Range["G24"].FormulaLocal = "=SUMA(G15:G21)-G22+G23";
            h10.Range["G25"].FormulaLocal = "=SUMA(C24:G24)";
            // The difference is clamped at zero, so a negative result shows as 0.
            h10.Range["G26"].FormulaLocal = "=SI(G13-G25<0,0,G13-G25)";
            h10.Range["AB6"].FormulaLocal = "=G26";
            // INDIRECTO builds the table range from the sheet text in Z1. Match mode -1 takes the
            // exact value or the next smaller one in column F.
            h10.Range["AC6"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$6,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            h10.Range["AD6"].FormulaLocal = "=AB6-AC6";
            h10.Range["AE6"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$6,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            // For example, AB6=10000 with a matched F of 8000 and an E of 10 gives AD6=2000 and
            // AF6=200. A G value of 50 then gives AH6=250.
            h10.Range["AF6"].FormulaLocal = "=(AD6*AE6)/100";
            h10.Range["AG6"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$6,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            h10.Range["AH6"].FormulaLocal = "=SI(AF6+AG6>0,AF6+AG6,0)";
            h10.Range["G27"].FormulaLocal = "=AH6";
            // The label shows G27 as a percentage of G26 to 2 decimals. SI.ERROR shows 0 when G26
            // is 0.
            h10.Range["B27"].FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(G27/G26*100,2),0) & \" % )\"";
            h10.Range["G29"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"I\"),0)";
            h10.Range["G30"].FormulaLocal = "=SUMA(C29:G29)";
            // This is clamped at zero, unlike G34 below, which may go negative.
            h10.Range["G31"].FormulaLocal = "=SI(G27-G28-G30<0,0,G27-G28-G30)";
            h10.Range["G32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"5\"),0)";
            h10.Range["G33"].FormulaLocal = "=SUMA(C32:G32)";
            h10.Range["G34"].FormulaLocal = "=G31-G33";
            h10.Range["G37"].FormulaLocal = "=G6+G7";
            h10.Range["G38"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V${nReg1},CFDIC!$Y$2:$Y${nReg1},{anio}& \"05\",CFDIC!$G$2:$G${nReg1},\"=I\"),0)";
            h10.Range["G39"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U${nReg1},CFDIC!$Y$2:$Y${nReg1},{anio}& \"05\",CFDIC!$G$2:$G${nReg1},\"=I\"),0)";
            h10.Range["G40"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T${nReg1},CFDIC!$Y$2:$Y${nReg1},{anio}& \"05\",CFDIC!$G$2:$G${nReg1},\"=I\"),0)";
            // CFDIR rows follow the same non-E minus E pattern, without any CFDIC term.
            h10.Range["G41"].FormulaLocal = "=G37-G38-G39-G40";
            h10.Range["G42"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N${nReg1},CFDIC!$Y$2:$Y${nReg1},{anio}& \"05\",CFDIC!$G$2:$G${nReg1},\"=I\"),0)";
            h10.Range["G43"].FormulaLocal = "=G24";
            h10.Range["G44"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"E\"),0)";
            h10.Range["G45"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"E\"),0)";
            h10.Range["G46"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"E\"),0)";
            h10.Range["G47"].FormulaLocal = "=G43-G44-G45-G46";
            h10.Range["G49"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P${nReg1},CFDIR!$L$2:$L${nReg1},\"5\",CFDIR!$G$2:$G${nReg1},\"E\"),0)";
            h10.Range["G50"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R${nReg1},CFDIE!$L$2:$L${nReg1},\"5\",CFDIE!$G$2:$G${nReg1},\"E\"),0)";
            // ENTERO rounds the result down to a whole number before the DYP amount is taken off.
            h10.Range["G52"].FormulaLocal = "=ENTERO(G42+G48-SUMA(G49:G51))";
            h10.Range["G53"].FormulaLocal = $"=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"5\"),0)";
            h10.Range["G54"].FormulaLocal = "=G52-G53";
            h10.Range["G55"].FormulaLocal = "=SUMA(C54:G54)";
            // These are the section header cells, shaded light gray.
            h10.Range["G5,G14,G37,G43"].Interior.Color = Excel.XlRgbColor.rgbLightGray;
        }
    }
}
