namespace RENRALIN
{
    using System;
    using Excel = Microsoft.Office.Interop.Excel;
    using Office = Microsoft.Office.Core;
    using System.Windows.Forms;
    using System.Drawing;
    using Microsoft.Office.Tools.Excel.Extensions;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using Microsoft.Office.Interop.Excel;
    using System.Net.Mail;
    using Microsoft.Office.Tools.Excel;
    using System.Xml.Linq;
    using Alignment = Microsoft.Office.Interop.Excel.XlHAlign;

    partial class Aux10
    {
        /// <summary>
        /// Every formula is assigned through FormulaLocal, so the function names
        /// (SUMAR.SI.CONJUNTO, SI.ERROR, BUSCARX) and the argument separators must match the Excel
        /// UI locale, or Excel rejects the assignment.
        /// </summary>
        public void M7()
        {
            // The year is inserted into the CFDIC criteria without quotes, and Excel's & operator
            // joins it to "07". A year of 2023 gives the criterion text "202307", which is matched
            // against column Y.
            string anio = Convert.ToString(h1.Range["C3"].Value);
            // Sums column O of CFDIE over rows where L is "7" and G is "I", then adds the same sum
            // for G = "P". Each range runs from row 2 to nReg1, so nReg1 = 500 gives $O$2:$O$500.
            h10.Range["I6"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // Sums CFDIC column M for the year-month criterion and G = "I", then negates it, so
            // the result lowers the I12 total. This formula has no SI.ERROR guard.
            h10.Range["I7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"07\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"I\")*-1";
            // I13 sums row 12 from column C to column I, so it also counts whatever columns C to H
            // hold in that row.
            h10.Range["I12"].FormulaLocal = "=SUMA(I6:I10)-I11";
            h10.Range["I13"].FormulaLocal = "=SUMA(C12:I12)";
            h10.Range["I15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // This criterion is the number 7, not the text "7", and the ranges here are relative.
            h10.Range["I16"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!J2:J" + nReg1.ToString() + ",CFDIN!AM2:AM" + nReg1.ToString() + ",7)";
            // Takes one twelfth of the value in INVERSIONES Q3.
            h10.Range["I17"].FormulaLocal = "=INVERSIONES!$Q$3/12";
            h10.Range["I23"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\")*-1";
            h10.Range["I24"].FormulaLocal = "=SUMA(I15:I21)-I22+I23";
            h10.Range["I25"].FormulaLocal = "=SUMA(C24:I24)";
            // Floors the difference at zero: I13 = 100 and I25 = 130 give 0, not -30.
            h10.Range["I26"].FormulaLocal = "=SI(I13-I25<0,0,I13-I25)";
            h10.Range["AB8"].FormulaLocal = "=I26";
            // With match mode -1, BUSCARX returns the largest F value not above AB8, from the
            // range that Z1's text plus "$F$2:$F$12" names through INDIRECTO. If there is no match
            // or the reference is invalid, SI.ERROR gives 0.
            h10.Range["AC8"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$8,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            h10.Range["AD8"].FormulaLocal = "=AB8-AC8";
            // E and G come from the same matched row. Example: AB8 = 1000, matched F = 800, E = 10
            // and G = 50 give AD8 = 200, AF8 = 20 and AH8 = 70.
            h10.Range["AE8"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$8,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            h10.Range["AF8"].FormulaLocal = "=(AD8*AE8)/100";
            h10.Range["AG8"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$8,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            h10.Range["AH8"].FormulaLocal = "=SI(AF8+AG8>0,AF8+AG8,0)";
            h10.Range["I27"].FormulaLocal = "=AH8";
            // Shows I27 as a percentage of I26 with two decimals. When I26 is 0, the division
            // error becomes 0 in the label.
            h10.Range["B27"].FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(I27/I26*100,2),0) & \" % )\"";
            h10.Range["I29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\"),0)";
            h10.Range["I30"].FormulaLocal = "=SUMA(C29:I29)";
            // I31 is floored at zero, but I34 below can go negative.
            h10.Range["I31"].FormulaLocal = "=SI(I27-I28-I30<0,0,I27-I28-I30)";
            // DYP uses a fixed block of rows 5 to 27, so nReg1 does not affect it.
            h10.Range["I32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"7\"),0)";
            h10.Range["I33"].FormulaLocal = "=SUMA(C32:I32)";
            h10.Range["I34"].FormulaLocal = "=I31-I33";
            h10.Range["I37"].FormulaLocal = "=I6+I7";
            // For CFDIE, rows whose G is not "E" add, rows with G = "E" subtract, and matching
            // CFDIC rows with G = "I" subtract. The criterion "=I" matches the same cells as "I".
            h10.Range["I38"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"07\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["I39"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"07\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["I40"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"07\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["I41"].FormulaLocal = "=I37-I38-I39-I40";
            h10.Range["I42"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + anio + "& \"07\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["I43"].FormulaLocal = "=I24";
            // CFDIR rows follow the same "<>E" minus "E" pattern but have no CFDIC term.
            h10.Range["I44"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["I45"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["I46"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["I47"].FormulaLocal = "=I43-I44-I45-I46";
            h10.Range["I49"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["I50"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"7\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            // ENTERO rounds toward negative infinity, so -10.5 becomes -11, not -10.
            h10.Range["I52"].FormulaLocal = "=ENTERO(I42+I48-SUMA(I49:I51))";
            h10.Range["I53"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"7\"),0)";
            h10.Range["I54"].FormulaLocal = "=I52-I53";
            h10.Range["I55"].FormulaLocal = "=SUMA(C54:I54)";

            // A single multi-area address shades all four cells in one call.
            h10.Range["I5,I14,I37,I43"].Interior.Color = Excel.XlRgbColor.rgbLightGray;

        }
    }
}
