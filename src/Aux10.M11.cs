/*
 * Writes Excel formulas into column M of sheet h10, each filtered to period "11", so the sheet
 * recalculates from the CFDIE, CFDIC, CFDIR, CFDIN, DYP and INVERSIONES sheets. Most source ranges
 * run from row 2 to row nReg1, so nReg1 must hold the last data row before M11 runs. Later
 * formulas read cells set earlier in the method. M10, M11, M22, M28, M48 and M51 are read here but
 * are not set by this method.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    partial class Aux10
    {
        public void M11()
        {
            // The year from h1!C3 is inserted unquoted before & "11", so Excel joins the two as
            // text; a C3 of 2023 matches CFDIC column Y values of "202311".
            string anio = Convert.ToString(h1.Range["C3"].Value);
            // FormulaLocal parses the text in the user's Excel language, so these Spanish function
            // names and comma separators need a matching locale. This formula adds column O where
            // L is "11" for G = "I" plus G = "P"; any error becomes 0. With nReg1 = 500 each range
            // is rows 2 to 500.
            h10.Range["M6"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // This formula has no SI.ERROR wrapper, so an error in CFDIC shows in M7 and flows
            // into every total built on it.
            h10.Range["M7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"11\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"I\")*-1";
            h10.Range["M12"].FormulaLocal = "=SUMA(M6:M10)-M11";
            // C12:M12 adds this column's row 12 to every column to its left, giving a running
            // total.
            h10.Range["M13"].FormulaLocal = "=SUMA(C12:M12)";
            h10.Range["M15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // Unlike the other sums, these ranges are relative and the criterion is the number 11,
            // not the text "11".
            h10.Range["M16"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!J2:J" + nReg1.ToString() + ",CFDIN!AM2:AM" + nReg1.ToString() + ",11)";
            h10.Range["M17"].FormulaLocal = "=INVERSIONES!$Q$3/12";
            h10.Range["M23"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\")*-1";
            h10.Range["M24"].FormulaLocal = "=SUMA(M15:M21)-M22+M23";
            h10.Range["M25"].FormulaLocal = "=SUMA(C24:M24)";
            // Floors the difference at zero; M13 = 1000 and M25 = 1200 give 0.
            h10.Range["M26"].FormulaLocal = "=SI(M13-M25<0,0,M13-M25)";
            h10.Range["AB12"].FormulaLocal = "=M26";
            // BUSCARX with match mode -1 takes the largest F value not above AB12, and returns 0
            // if there is none. Z1 must hold text that forms a valid sheet reference when joined
            // with "$F$2:$F$12".
            h10.Range["AC12"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$12,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            h10.Range["AD12"].FormulaLocal = "=AB12-AC12";
            h10.Range["AE12"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$12,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            // AE12 is read as a percentage. Example: AB12 = 15000, matched F = 10000, E = 10, G =
            // 500 gives AD12 = 5000, AF12 = 500 and AH12 = 1000.
            h10.Range["AF12"].FormulaLocal = "=(AD12*AE12)/100";
            h10.Range["AG12"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$12,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            h10.Range["AH12"].FormulaLocal = "=SI(AF12+AG12>0,AF12+AG12,0)";
            h10.Range["M27"].FormulaLocal = "=AH12";
            // The label shows M27 as a percentage of M26 with two decimals; a zero M26 makes the
            // division fail, so 0 is shown.
            h10.Range["B27"].FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(M27/M26*100,2),0) & \" % )\"";
            h10.Range["M29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\"),0)";
            h10.Range["M30"].FormulaLocal = "=SUMA(C29:M29)";
            // Subtracts M28 and the running total M30 from M27, flooring at zero.
            h10.Range["M31"].FormulaLocal = "=SI(M27-M28-M30<0,0,M27-M28-M30)";
            // DYP uses the fixed rows 5 to 27, not nReg1.
            h10.Range["M32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"11\"),0)";
            h10.Range["M33"].FormulaLocal = "=SUMA(C32:M32)";
            // M34 has no floor and can be negative.
            h10.Range["M34"].FormulaLocal = "=M31-M33";
            h10.Range["M37"].FormulaLocal = "=M6+M7";
            // The "<>E" criterion counts every G value other than "E", not only "I" and "P". "E"
            // rows and matching CFDIC "I" rows are then subtracted from that sum.
            h10.Range["M38"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"11\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["M39"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"11\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["M40"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"11\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["M41"].FormulaLocal = "=M37-M38-M39-M40";
            h10.Range["M42"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"11\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["M43"].FormulaLocal = "=M24";
            // Same pattern as the CFDIE sums, but with no CFDIC term.
            h10.Range["M44"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["M45"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["M46"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["M47"].FormulaLocal = "=M43-M44-M45-M46";
            h10.Range["M49"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["M50"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"11\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            // ENTERO rounds down, not toward zero: 1234.7 becomes 1234, and -0.5 becomes -1.
            h10.Range["M52"].FormulaLocal = "=ENTERO(M42+M48-SUMA(M49:M51))";
            h10.Range["M53"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"11\"),0)";
            h10.Range["M54"].FormulaLocal = "=M52-M53";
            h10.Range["M55"].FormulaLocal = "=SUMA(C54:M54)";
            // Only the fill colour changes; the formulas written above are kept.
            h10.Range["M5,M14,M37,M43"].Interior.Color = Excel.XlRgbColor.rgbLightGray;
        }
    }
}
