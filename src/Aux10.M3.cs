using System;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using Microsoft.CSharp;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Microsoft.Office.Tools.Excel;
namespace RENRALIN
{
    partial class Aux10
    {
        /// <summary>
        /// Writes the third-month formulas into column E of h10, with its tax lookup in row 4 of
        /// AB:AH. Every SUMAR.SI.CONJUNTO here uses rows 2 to nReg1 for both the sum range and the
        /// criteria ranges. Excel needs those ranges to be the same size, so a changed bound must
        /// change in all of them.
        /// </summary>
        public void M3()
        {
            // The year text goes into the formulas unquoted, so C3 needs a value that reads as a
            // literal in a formula, such as a year like 2024.
            string anio = Convert.ToString(h1.Range["C3"].Value);

            h10.Range["E6"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + @",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"3\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"3\",CFDIE!$G$2:$G$" + nReg1.ToString() + "" + ",\"P\"),0)";
            // No SI.ERROR wraps this sum, so an error here passes on to E12, E13 and E37.
            h10.Range["E7"].FormulaLocal = @"=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + nReg1.ToString() + @",CFDIC!$Y$2:$Y$" + nReg1.ToString() + @"," + anio + @"& ""03"",CFDIC!$G$2:$G$" + nReg1.ToString() + @",""I"")*-1";
            // E8 to E11 are not written by this method, so whatever they hold enters the total.
            h10.Range["E12"].FormulaLocal = "=SUMA(E6:E10)-E11";
            // This is a running total from column C, so the earlier month columns feed this
            // month's base.
            h10.Range["E13"].FormulaLocal = "=SUMA(C12:E12)";
            h10.Range["E15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"3\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"3\",CFDIR!$G$2:$G$" + nReg1.ToString() + "" + ",\"P\"),0)";
            h10.Range["E16"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!J2:J" + nReg1.ToString() + ",CFDIN!AM2:AM" + nReg1.ToString() + ",3)";
            // One twelfth of INVERSIONES!Q3 is taken every month.
            h10.Range["E17"].FormulaLocal = "=INVERSIONES!Q3/12";
            // The result is negated so that the plus sign in E24 subtracts it.
            h10.Range["E23"].FormulaLocal = @"=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + @",CFDIR!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIR!$G$2:$G$" + nReg1.ToString() + @",""E"")*-1";
            h10.Range["E24"].FormulaLocal = "=SUMA(E15:E21)-E22+E23";
            h10.Range["E25"].FormulaLocal = "=SUMA(C24:E24)";
            h10.Range["E26"].FormulaLocal = "=SI(E13-E25<0,0,E13-E25)";
            // Each month uses its own row of AB:AH. Month 3 uses row 4, so these rows must not
            // overlap between months.
            h10.Range["AB4"].FormulaLocal = "=E26";
            // Match mode -1 returns the exact value or the next smaller one from column F of the
            // table that Z1 names. If nothing matches, the result is 0.
            h10.Range["AC4"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$4,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            h10.Range["AD4"].FormulaLocal = "=AB4-AC4";
            h10.Range["AE4"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$4,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            h10.Range["AF4"].FormulaLocal = "=(AD4*AE4)/100";
            h10.Range["AG4"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$4,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            h10.Range["AH4"].FormulaLocal = "=SI(AF4+AG4>0,AF4+AG4,0)";
            h10.Range["E27"].FormulaLocal = "=AH4";
            // Every month writes B27, so the month written last decides the label. DECIMAL turns
            // the rate into text with two decimals.
            h10.Range["B27"].FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(E27/E26*100,2),0) & \" % )\"";
            h10.Range["E29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + nReg1.ToString() + @",CFDIE!$L$2:$L$" + @nReg1.ToString() + @",""3"",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""I""),0)";
            h10.Range["E30"].FormulaLocal = "=SUMA(C29:E29)";
            h10.Range["E31"].FormulaLocal = "=SI(E27-E28-E30<0,0,E27-E28-E30)";
            h10.Range["E32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"3\"),0)";
            h10.Range["E33"].FormulaLocal = "=SUMA(C32:E32)";
            h10.Range["E34"].FormulaLocal = "=E31-E33";
            h10.Range["E37"].FormulaLocal = "=E6+E7";
            h10.Range["E38"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIE!$G$2:$G$" + nReg1.ToString() + @","""
            + @"<>E"") - SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + @",CFDIE!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""E"") - SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + nReg1.ToString() + @",CFDIC!$Y$2:$Y$" + nReg1.ToString() + @"," + anio +
                                     @"& ""03"",CFDIC!$G$2:$G$" + nReg1.ToString() + @", ""=I"")" + @",0)";
            h10.Range["E39"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""<>E"") - " +
                    "SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + @",CFDIE!$L$2:$L$" + nReg1.ToString() + @",""3" + @""",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""E"") - " +
                    "SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + nReg1.ToString() + @",CFDIC!$Y$2:$Y$" + nReg1.ToString() + @"," + anio +
                                     @"& ""03"",CFDIC!$G$2:$G$" + nReg1.ToString() + @", ""=I"")" + @",0)";
            h10.Range["E40"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + @",""3" + @""",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""<>E"") - " + @"SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + @",CFDIE!$L$2:$L$" + nReg1.ToString() + @",""3" + @""",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""E"") - "
                    + @"SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + nReg1.ToString() + @",CFDIC!$Y$2:$Y$" + nReg1.ToString()  + @"," + anio +
                                    @"& ""03"",CFDIC!$G$2:$G$" + nReg1.ToString() + @", ""=I"")" + @",0)";
            h10.Range["E41"].FormulaLocal = "=E37-E38-E39-E40";
            h10.Range["E42"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"3\",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""<>E"") - SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString()
                + @",CFDIE!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""E"") - SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + nReg1.ToString() + @",CFDIC!$Y$2:$Y$" + nReg1.ToString() + @"," + anio +
                                     @"& ""03"",CFDIC!$G$2:$G$" + nReg1.ToString()
                                     + @", ""=I"")" + @",0)";
            h10.Range["E43"].FormulaLocal = "=E24";
            h10.Range["E44"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + @",CFDIR!$L$2:$L$" + nReg1.ToString() 
                                       + @",""3"",CFDIR!$G$2:$G$" + nReg1.ToString() + @",""<>E"") - SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + @",CFDIR!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIR!$G$2:$G$" + nReg1.ToString() + @",""E""),0)";
            h10.Range["E45"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + @",CFDIR!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIR!$G$2:$G$" + nReg1.ToString() + @",""<>E"") - SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + @",CFDIR!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIR!$G$2:$G$" + nReg1.ToString() + @",""E""),0)";
            h10.Range["E46"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + @",CFDIR!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIR!$G$2:$G$" + nReg1.ToString() + @",""<>E"") - SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + @",CFDIR!$L$2:$L$" + nReg1.ToString() + @",""3"",CFDIR!$G$2:$G$" + nReg1.ToString() + @",""E""),0)";
            h10.Range["E47"].FormulaLocal = "=E43-E44-E45-E46";
            h10.Range["E49"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + @",CFDIR!$L$2:$L$" + nReg1.ToString() 
                    + @",""3"",CFDIR!$G$2:$G$" + nReg1.ToString() + @",""<>E"") - SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + @",CFDIR!$L$2:$L$" + nReg1.ToString() 
                    + @",""3"",CFDIR!$G$2:$G$" + nReg1.ToString() + @",""E""),0)";
            h10.Range[
                "E50"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + @",CFDIE!$L$2:$L$" + nReg1.ToString()
                    + @",""3"",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""<>E"") - SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + @",CFDIE!$L$2:$L$" + nReg1.ToString() 
                    + @",""3"",CFDIE!$G$2:$G$" + nReg1.ToString() + @",""E""),0)";
            // E48 and E51 are read but not written here. ENTERO floors, so 12.9 becomes 12 and
            // -0.1 becomes -1.
            h10.Range["E52"].FormulaLocal = "=ENTERO(E42+E48-SUMA(E49:E51))";
            h10.Range["E53"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"3\"),0)";
            h10.Range["E54"].FormulaLocal = "=E52-E53";
            // Running total of row 54 from column C through E.
            h10.Range["E55"].FormulaLocal = "=SUMA(C54:E54)";


            // E37 and E43 keep their formulas; only the fill changes.
            h10.Range["E5,E14,E37,E43"].Interior.Color = Excel.XlRgbColor.rgbLightGray;
        }
    }
}
