/*
 * Writes Spanish-locale worksheet formulas into sheet h10 for period "6", mostly in column H plus
 * a helper block in AB7:AH7, so Excel computes the month's figures from the CFDIE, CFDIC, CFDIR,
 * CFDIN, INVERSIONES and DYP sheets. FormulaLocal is used, so function names and the comma
 * separator must match the workbook's locale. Each criteria range ends at row nReg1, a member
 * shared through the partial class, which must be set before this runs. Several formulas read
 * cells this method never writes, such as H8:H11, H48 and columns C to G.
 */
using System;

using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Excel.Extensions;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Interop.Excel;


namespace RENRALIN
{
    partial class Aux10
    {
        public void M6()
        {
            // The value of C3 on h1 is pasted unquoted into the CFDIC criteria, giving anio & "06";
            // with C3 holding 2023 the match text is "202306". An empty C3 turns the criterion
            // into just "06".
            string anio = Convert.ToString(h1.Range["C3"].Value).ToString();

            // Sums CFDIE column O over rows whose L is "6" and whose G is "I" or "P"; SI.ERROR
            // replaces any error with 0.
            h10.Range["H6"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"P\"),0)";
            // Multiplying by -1 makes the CFDIC amount a deduction inside H12's sum; unlike H6,
            // this formula has no SI.ERROR guard.
            h10.Range["H7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& \"06\",CFDIC!$G$2:$G$" + nReg1 + ",\"I\")*-1";

            // H11 is subtracted rather than summed, so the income block is H6 through H10 minus
            // H11.
            h10.Range["H12"].FormulaLocal = "=SUMA(H6:H10)-H11";
            // Running total: adds this month's H12 to the amounts in C12 through G12.
            h10.Range["H13"].FormulaLocal = "=SUMA(C12:H12)";

            h10.Range["H15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"P\"),0)";
            // Uses relative references and a numeric criterion 6 against CFDIN column AM, unlike
            // the text "6" used for the other sheets.
            h10.Range["H16"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!J2:J" + nReg1 + ",CFDIN!AM2:AM" + nReg1 + ",6)";
            h10.Range["H17"].FormulaLocal = "=INVERSIONES!$Q$3/12";

            // CFDIR rows with G equal to "E" are negated here so that H24 can add them.
            h10.Range["H23"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"E\")*-1";
            h10.Range["H24"].FormulaLocal = "=SUMA(H15:H21)-H22+H23";
            h10.Range["H25"].FormulaLocal = "=SUMA(C24:H24)";

            // Clamps at zero: with H13=100 and H25=150 the cell shows 0, not -50.
            h10.Range["H26"].FormulaLocal = "=SI(H13-H25<0,0,H13-H25)";

            h10.Range["AB7"].FormulaLocal = "=H26";
            // The BUSCARX lookups use match mode -1, which returns the exact match or else the
            // next smaller F value, taking the bracket from rows 2 to 12 of the reference Z1
            // names. Z1 must hold text that forms a valid reference when followed by "$F$2:$F$12".
            // Example: with AB7=1000, a lower bound of 800, E=10 and G=50, AD7=200, AF7=20 and
            // AH7=70.
            h10.Range["AC7"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$7,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            h10.Range["AD7"].FormulaLocal = "=AB7-AC7";
            h10.Range["AE7"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$7,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            h10.Range["AF7"].FormulaLocal = "=(AD7*AE7)/100";
            h10.Range["AG7"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$7,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            h10.Range["AH7"].FormulaLocal = "=SI(AF7+AG7>0,AF7+AG7,0)";

            h10.Range["H27"].FormulaLocal = "=AH7";
            // Shows H27 as a percentage of H26 to two decimals; when H26 is 0 the division fails
            // and the label shows 0.
            h10.Range["B27"].FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(H27/H26*100,2),0) & \" % )\"";

            h10.Range["H29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"I\"),0)";
            h10.Range["H30"].FormulaLocal = "=SUMA(C29:H29)";
            // Like H26, this clamps the remaining tax at zero.
            h10.Range["H31"].FormulaLocal = "=SI(H27-H28-H30<0,0,H27-H28-H30)";

            // DYP uses the fixed rows 5 to 27 rather than nReg1.
            h10.Range["H32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"6\"),0)";
            h10.Range["H33"].FormulaLocal = "=SUMA(C32:H32)";
            // Not clamped, so H34 can go negative.
            h10.Range["H34"].FormulaLocal = "=H31-H33";

            h10.Range["H37"].FormulaLocal = "=H6+H7";
            // H38 to H40 and H42 share one pattern: the CFDIE sum for G not "E", minus the sum for
            // G "E", minus the CFDIC sum for the year-month with G "I".
            h10.Range["H38"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& \"06\",CFDIC!$G$2:$G$" + nReg1 + ",\"=I\"),0)";
            h10.Range["H39"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& \"06\",CFDIC!$G$2:$G$" + nReg1 + ",\"=I\"),0)";
            h10.Range["H40"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& \"06\",CFDIC!$G$2:$G$" + nReg1 + ",\"=I\"),0)";
            h10.Range["H41"].FormulaLocal = "=H37-H38-H39-H40";
            h10.Range["H42"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& \"06\",CFDIC!$G$2:$G$" + nReg1 + ",\"=I\"),0)";
            h10.Range["H43"].FormulaLocal = "=H24";
            h10.Range["H44"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"E\"),0)";
            h10.Range["H45"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"E\"),0)";
            h10.Range["H46"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"E\"),0)";
            h10.Range["H47"].FormulaLocal = "=H43-H44-H45-H46";
            h10.Range["H49"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + ",\"6\",CFDIR!$G$2:$G$" + nReg1 + ",\"E\"),0)";
            h10.Range["H50"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + ",\"6\",CFDIE!$G$2:$G$" + nReg1 + ",\"E\"),0)";

            // ENTERO rounds down, so a value of -2.5 becomes -3.
            h10.Range["H52"].FormulaLocal = "=ENTERO(H42+H48-SUMA(H49:H51))";

            h10.Range["H53"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"6\"),0)";
            h10.Range["H54"].FormulaLocal = "=H52-H53";
            h10.Range["H55"].FormulaLocal = "=SUMA(C54:H54)";

            // Shades the four cells listed here in light gray.
            h10.Range["H5,H14,H37,H43"].Interior.Color = XlRgbColor.rgbLightGray;
        }
    }
}
