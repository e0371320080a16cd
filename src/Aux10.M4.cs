/*
 * Writes Spanish-locale worksheet formulas into fixed cells of h10 and builds a multi-step
 * calculation from them. Most formulas total one column of the CFDIE, CFDIC, CFDIR or CFDIN
 * sheets, filtered by a "4" criterion and by a letter in column G. Later cells subtract these
 * totals, floor them at zero and use them to look up a bracket in a table whose sheet is named by
 * h10's Z1. Excel evaluates the formulas, so the order in which they are written does not matter.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Excel;
using System.Data.SqlClient;
using System.Resources;

namespace RENRALIN
{
    partial class Aux10
    {
        public void M4()
        {
            // Read as text and pasted into formulas without quotes, so Excel evaluates the year
            // and "04" as a concatenation. If C3 holds 2023, the criterion becomes 2023&"04",
            // which matches "202304" in CFDIC column Y.
            string anio = Convert.ToString(h1.get_Range("C3").Value);
            // FormulaLocal parses function names in the user's language, so SI.ERROR,
            // SUMAR.SI.CONJUNTO and the other Spanish names only work under a Spanish-locale
            // Excel. nReg1 sets the last row of every range; with nReg1 = 500, each range runs
            // from row 2 to row 500.
            h10.get_Range("F6").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() +
                ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // Negated so that this total reduces the sum in F12.
            h10.get_Range("F7").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," +
                anio + "& \"04\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"I\")*-1";
            h10.get_Range("F12").FormulaLocal = "=SUMA(F6:F10)-F11";
            // Sums row 12 across columns C through F rather than down a column.
            h10.get_Range("F13").FormulaLocal = "=SUMA(C12:F12)";
            h10.get_Range("F15").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() +
                ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // Unlike most ranges here, these are relative references and are compared with the
            // number 4, not the text "4".
            h10.get_Range("F16").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!J2:J" + nReg1.ToString() + ",CFDIN!AM2:AM" + nReg1.ToString() + ",4)";
            h10.get_Range("F17").FormulaLocal = "=INVERSIONES!Q3/12";
            h10.get_Range("F23").FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() +
                ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\")*-1";
            h10.get_Range("F24").FormulaLocal = "=SUMA(F15:F21)-F22+F23";
            h10.get_Range("F25").FormulaLocal = "=SUMA(C24:F24)";
            // Floors the difference at zero, so a larger F25 gives 0 and never a negative value.
            h10.get_Range("F26").FormulaLocal = "=SI(F13-F25<0,0,F13-F25)";
            h10.get_Range("AB5").FormulaLocal = "=F26";
            // BUSCARX with match mode -1 and search mode 1 finds the largest value in column F
            // that does not exceed AB5. The INDIRECTO text is Z1 joined to "$F$2:$F$12", so Z1
            // must hold a sheet prefix ending in "!". Any lookup error yields 0.
            h10.get_Range("AC5").FormulaLocal = "=SI.ERROR(BUSCARX($AB$5,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            h10.get_Range("AD5").FormulaLocal = "=AB5-AC5";
            h10.get_Range("AE5").FormulaLocal = "=SI.ERROR(BUSCARX($AB$5,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            // Worked example: AB5 = 10000, matched F = 8000, E = 10 and G = 500 give AD5 = 2000,
            // AF5 = 200 and AH5 = 700.
            h10.get_Range("AF5").FormulaLocal = "=(AD5*AE5)/100";
            h10.get_Range("AG5").FormulaLocal = "=SI.ERROR(BUSCARX($AB$5,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            h10.get_Range("AH5").FormulaLocal = "=SI(AF5+AG5>0,AF5+AG5,0)";
            h10.get_Range("F27").FormulaLocal = "=AH5";
            // SI.ERROR turns the division error into 0 when F26 is zero. DECIMAL formats the rate
            // with two decimals inside the label text.
            h10.get_Range("B27").FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(F27/F26*100,2),0) & \" % )\"";
            h10.get_Range("F29").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\"),0)";
            h10.get_Range("F30").FormulaLocal = "=SUMA(C29:F29)";
            // Subtracts both deductions and floors the result at zero, as F26 does.
            h10.get_Range("F31").FormulaLocal = "=SI(F27-F28-F30<0,0,F27-F28-F30)";
            // Uses fixed rows 5 to 27 of DYP instead of nReg1.
            h10.get_Range("F32").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"4\"),0)";
            h10.get_Range("F33").FormulaLocal = "=SUMA(C32:F32)";
            h10.get_Range("F34").FormulaLocal = "=F31-F33";
            h10.get_Range("F37").FormulaLocal = "=F6+F7";
            // Each column total is the sum over CFDIE rows whose G is not "E", minus the rows
            // where G is "E", minus the matching CFDIC column for the year criterion with G equal
            // to "I". F39, F40 and F42 repeat this pattern on other columns.
            h10.get_Range("F38").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"04\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.get_Range("F39").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"04\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.get_Range("F40").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"04\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.get_Range("F41").FormulaLocal = "=F37-F38-F39-F40";
            h10.get_Range("F42").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"04\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.get_Range("F43").FormulaLocal = "=F24";
            // Same "not E minus E" pattern as F38, applied to CFDIR only, with no CFDIC term.
            h10.get_Range("F44").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.get_Range("F45").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.get_Range("F46").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.get_Range("F47").FormulaLocal = "=F43-F44-F45-F46";
            h10.get_Range("F49").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.get_Range("F50").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"4\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            // ENTERO rounds toward negative infinity, so a result of -3.2 becomes -4, not -3.
            h10.get_Range("F52").FormulaLocal = "=ENTERO(F42+F48-SUMA(F49:F51))";
            h10.get_Range("F53").FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"4\"),0)";
            h10.get_Range("F54").FormulaLocal = "=F52-F53";
            h10.get_Range("F55").FormulaLocal = "=SUMA(C54:F54)";
            // Shades four cells, two of which (F37 and F43) hold formulas written above.
            h10.get_Range("F5,F14,F37,F43").Interior.Color = XlRgbColor.rgbLightGray;
        }
    }
}
