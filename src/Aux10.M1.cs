using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    /// <summary>
    /// Writes Spanish-locale formulas through FormulaLocal into the annual sheet, so function names
    /// and the comma separator must match the Excel language and list separator in use. Reads the
    /// period from h1 and uses nReg1 as the last row of every source range.
    /// </summary>
    internal partial class Aux10
    {
        //Este método elabora una fórmula para insertar con respecto a los datos de la hoja de trabajo CMC en la hoja de trabajo Anual CSA
        /// <summary>
        /// Cells are written in dependency order only for readability; Excel recalculates
        /// regardless, but references such as C13, C25 and AH2 assume the rows written here keep
        /// their positions.
        /// </summary>
        public void M1()
        {
            // Set once from h1!C3 and reused by every CFDIC criterion below, so all of them filter
            // on the same period.
            string anio = null;

            //Calcula el mes correspondiente a insertar la fórmula
            anio = Convert.ToString(h1.Range["C3"].Value);

            //Inserta la fórmula de c6
            h10.Range["C6"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$O$2:$O$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""I""" + ")+SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$O$2:$O$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""P""" + "),0)";
            // anio is pasted into the formula as raw text, not quoted, so the cell text in h1!C3
            // must itself be a valid formula expression; it is joined with "01" to match column Y
            // of CFDIC. A null C3 yields an empty string and leaves the criterion as & "01".
            h10.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(" + "CFDIC" + "!$M$2:$M$" + nReg1 + "," + "CFDIC" + "!$Y$2:$Y$" + nReg1 + "," + anio + "& " + @"""01""" + "," + "CFDIC" + "!$G$2:$G$" + nReg1 + "," + @"""I""" + ")*-1";
            // C11 is subtracted rather than summed, so SUMA covers C6:C10 only; widening the range
            // to C11 would add it instead.
            h10.Range["C12"].FormulaLocal = "=SUMA(C6:C10)-C11";
            h10.Range["C13"].FormulaLocal = "=C12";
            h10.Range["C15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$O$2:$O$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""I""" + ")+SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$O$2:$O$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""P""" + "),0)";
            h10.Range["C16"].FormulaLocal = "=SUMAR.SI.CONJUNTO(" + "CFDIN" + "!J2:J" + nReg1 + "," + "CFDIN" + "!AM2:AM" + nReg1 + "," + "1" + ")";
            h10.Range["C17"].FormulaLocal = "=INVERSIONES!Q3/12";
            h10.Range["C23"].FormulaLocal = "=SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$O$2:$O$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + ")*-1";
            h10.Range["C24"].FormulaLocal = "=SUMA(C15:C21)-C22+C23";
            h10.Range["C25"].FormulaLocal = "=C24";
            // Clamps the difference at zero, e.g. C13 = 100 and C25 = 150 gives 0 rather than -50.
            h10.Range["C26"].FormulaLocal = "=SI(C13-C25<0,0,C13-C25)";
            h10.Range["AB2"].FormulaLocal = "=C26";
            // The lookup table is reached through INDIRECTO, so Z1 must hold a sheet prefix that
            // makes a valid reference when joined with "$F$2:$F$12"; otherwise SI.ERROR returns 0.
            // Match mode -1 takes the next smaller value of F when AB2 has no exact match.
            h10.Range["AC2"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$2,INDIRECTO(Z1 & " + @"""$F$2:$F$12""" + "),INDIRECTO(Z1 & " + @"""$F$2:$F$12""" + "),0,-1,1),0)";
            h10.Range["AD2"].FormulaLocal = "=AB2-AC2";
            h10.Range["AE2"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$2,INDIRECTO(Z1 & " + @"""$F$2:$F$12""" + "),INDIRECTO(Z1 & " + @"""$E$2:$E$12""" + "),0,-1,1),0)";
            // AE2 is read as a percentage, so AD2 = 1000 with AE2 = 10 gives 100.
            h10.Range["AF2"].FormulaLocal = "=(AD2*AE2)/100";
            h10.Range["AG2"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$2,INDIRECTO(Z1 & " + @"""$F$2:$F$12""" + "),INDIRECTO(Z1 & " + @"""$G$2:$G$12""" + "),0,-1,1),0)";
            // Never lets the tax fall below zero; AF2 + AG2 = -5 shows 0.
            h10.Range["AH2"].FormulaLocal = "=SI(AF2+AG2>0,AF2+AG2,0)";

            //Calcula impuesto del periodo
            h10.Range["C27"].FormulaLocal = "=AH2";
            // The label shows the effective rate C27/C26, and SI.ERROR turns a zero C26 into 0
            // instead of #DIV/0!.
            h10.Range["B27"].FormulaLocal = "=" + @"""IMPUESTO CALCULADO   (""" + " & SI.ERROR(DECIMAL(C27/C26*100,2),0) & " + @""" % )""";

            //Calcula pagos provisionales menos retenciones del periodo        
            h10.Range["C29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$S$2:$S$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""I""" + "),0)";
            // ENTERO truncates toward negative infinity, so 10.7 gives 10 and -10.2 gives -11.
            h10.Range["C30"].FormulaLocal = "=C29";
            // Withheld amounts above the computed tax give 0 rather than a negative balance.
            h10.Range["C31"].FormulaLocal = "=SI(C27-C28-C30<0,0,C27-C28-C30)";

            //Calcula subsidio para el empleo del periodo
            h10.Range["C32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27," + @"""1""" + "),0)";
            h10.Range["C33"].FormulaLocal = "=C32";

            //Calcula diferencia de PPR y retenciones menos el subsidio para el empleo del periodo
            h10.Range["C34"].FormulaLocal = "=C31-C33";

            //Calcula ingresos nominales del periodo
            h10.Range["C37"].FormulaLocal = "=C6+C7";

            //Calcula ingresos por pagos con valor igual a 0 de nómina del periodo
            h10.Range["C38"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$X$2:$X$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""<>E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$X$2:$X$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIC" + "!$V$2:$V$" + nReg1 + "," + "CFDIC" + "!$Y$2:$Y$" + nReg1 + "," + anio + "& " + @"""01""" + "," + "CFDIC" + "!$G$2:$G$" + nReg1 + "," + @"""=I""" + "),0)";
            h10.Range["C39"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$W$2:$W$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""<>E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$W$2:$W$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIC" + "!$U$2:$U$" + nReg1 + "," + "CFDIC" + "!$Y$2:$Y$" + nReg1 + "," + anio + "& " + @"""01""" + "," + "CFDIC" + "!$G$2:$G$" + nReg1 + "," + @"""=I""" + "),0)";
            h10.Range["C40"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$V$2:$V$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""<>E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$V$2:$V$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIC" + "!$T$2:$T$" + nReg1 + "," + "CFDIC" + "!$Y$2:$Y$" + nReg1 + "," + anio + "& " + @"""01""" + "," + "CFDIC" + "!$G$2:$G$" + nReg1 + "," + @"""=I""" + "),0)";
            h10.Range["C41"].FormulaLocal = "=C37-C38-C39-C40";

            //Calcula sueldo asimilado y salarios
            h10.Range["C42"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$P$2:$P$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""<>E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$P$2:$P$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIC" + "!$N$2:$N$" + nReg1 + "," + "CFDIC" + "!$Y$2:$Y$" + nReg1 + "," + anio + "& " + @"""01""" + "," + "CFDIC" + "!$G$2:$G$" + nReg1 + "," + @"""=I""" + "),0)";

            //Calcula ingresos gravados
            h10.Range["C43"].FormulaLocal = "=C24";

            //Calcula ingresos con valor igual a 0
            h10.Range["C44"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$X$2:$X$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""<>E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$X$2:$X$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + "),0)";
            h10.Range["C45"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$W$2:$W$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""<>E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$W$2:$W$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + "),0)";
            h10.Range["C46"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$V$2:$V$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""<>E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$V$2:$V$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + "),0)";
            h10.Range["C47"].FormulaLocal = "=C43-C44-C45-C46";

            //Calcula honorarios asimilados y salarios morales
            h10.Range["C49"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$P$2:$P$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""<>E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIR" + "!$P$2:$P$" + nReg1 + "," + "CFDIR" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIR" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + "),0)";

            //Calcula ingresos con efectivo excedente
            h10.Range["C50"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$R$2:$R$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""<>E""" + ")-SUMAR.SI.CONJUNTO(" + "CFDIE" + "!$R$2:$R$" + nReg1 + "," + "CFDIE" + "!$L$2:$L$" + nReg1 + "," + @"""1""" + "," + "CFDIE" + "!$G$2:$G$" + nReg1 + "," + @"""E""" + "),0)";

            //Calcula subcontratación y gravados
            h10.Range["C52"].FormulaLocal = "=ENTERO(C42+C48-SUMA(C49:C51))";

            //Calcula total del subsidio para el empleo
            h10.Range["C53"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27," + @"""1""" + "),0)";

            //Calcula total del subsidio para el empleo causado
            h10.Range["C54"].FormulaLocal = "=C52-C53";

            //Calcula la base del ISR retenido para pago en caso de saldo a favor
            h10.Range["C55"].FormulaLocal = "=C54";

            //Sombrear rangos varios
            h10.Range["C5,C14,C37,C43"].Interior.Color = XlRgbColor.rgbLightGray;
        }

    }
}
