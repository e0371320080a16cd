/*
 * Writes Spanish-locale Excel formulas into column K of sheet h10 for period 9 by reading the
 * fiscal-year cell and then filling cells in dependency order. Sums come from the CFDIE, CFDIC,
 * CFDIR, CFDIN, INVERSIONES and DYP sheets, filtered by a month field of 9 and a type code in
 * column G. The rows checked go from 2 to nReg1. The cells then feed a tiered table lookup through
 * cells AB10:AH10 and return to K27.
 */
using System;
using System.Xml.Linq;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;


namespace RENRALIN
{
    partial class Aux10
    {

        #region Hoja 10



        /// <summary>
        /// FormulaLocal needs Spanish function names and comma separators, so the formulas only
        /// parse under a matching Excel locale. Each range end is nReg1, so rows after nReg1 on the
        /// source sheets are ignored.
        /// </summary>
        public void M9()
        {
            // The C3 value goes into the CFDIC formulas unquoted, so it must be a bare number.
            // Excel then joins it with "09" into a text key matched against CFDIC column Y.
            string ejercicio = Convert.ToString(h1.Range["C3"].Value).ToString();
            // Adds CFDIE column O for rows with L="9" whose G type is "I", then for G type "P".
            // Any error becomes 0.
            h10.Range["K6"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // Subtracts the CFDIC column M rows keyed to this year and month with type "I". This
            // formula has no error guard.
            h10.Range["K7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + ejercicio + "& \"09\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"I\")*-1";
            h10.Range["K12"].FormulaLocal = "=SUMA(K6:K10)-K11";
            // The C12:K12 range covers nine columns, so K13 totals the earlier columns' K12 values
            // plus this period's.
            h10.Range["K13"].FormulaLocal = "=SUMA(C12:K12)";
            h10.Range["K15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"P\"),0)";
            // The criterion 9 here is numeric, unlike the text "9" used for the CFDIE and CFDIR
            // sheets.
            h10.Range["K16"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!J2:J" + nReg1.ToString() + ",CFDIN!AM2:AM" + nReg1.ToString() + ",9)";
            // Takes a twelfth of an annual figure from INVERSIONES!Q3.
            h10.Range["K17"].FormulaLocal = "=INVERSIONES!$Q$3/12";
            h10.Range["K23"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\")*-1";
            h10.Range["K24"].FormulaLocal = "=SUMA(K15:K21)-K22+K23";
            h10.Range["K25"].FormulaLocal = "=SUMA(C24:K24)";
            // Floors at zero. For example, K13=5000 and K25=7000 give 0 instead of -2000.
            h10.Range["K26"].FormulaLocal = "=SI(K13-K25<0,0,K13-K25)";
            h10.Range["AB10"].FormulaLocal = "=K26";
            // Z1 holds a sheet-name prefix used by INDIRECTO. BUSCARX with match mode -1 takes the
            // row with the largest F value not above AB10, and returns 0 if no row qualifies. AC10
            // is that lower bound.
            h10.Range["AC10"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$10,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            h10.Range["AD10"].FormulaLocal = "=AB10-AC10";
            h10.Range["AE10"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$10,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            // The AE10 percentage applies only to the part above the lower bound. For example,
            // AB10=10000 with a row F=8000, E=10, G=500 gives AD=2000, AF=200 and AH=700.
            h10.Range["AF10"].FormulaLocal = "=(AD10*AE10)/100";
            h10.Range["AG10"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$10,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            // The AG10 fixed amount from column G is added, and a negative sum is floored at 0.
            h10.Range["AH10"].FormulaLocal = "=SI(AF10+AG10>0,AF10+AG10,0)";
            h10.Range["K27"].FormulaLocal = "=AH10";
            // DECIMAL(K27/K26*100,2) gives the effective rate as a percentage; a division by zero
            // shows 0.
            h10.Range["B27"].FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(K27/K26*100,2),0) & \" % )\"";
            h10.Range["K29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"I\"),0)";
            h10.Range["K30"].FormulaLocal = "=SUMA(C29:K29)";
            // Subtracts the K28 cell and the running total in K30, floored at 0. K34 below is not
            // floored, so it can go negative.
            h10.Range["K31"].FormulaLocal = "=SI(K27-K28-K30<0,0,K27-K28-K30)";
            // Adds DYP column H in the fixed rows 5 to 27 where C="9".
            h10.Range["K32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"9\"),0)";
            h10.Range["K33"].FormulaLocal = "=SUMA(C32:K32)";
            h10.Range["K34"].FormulaLocal = "=K31-K33";
            h10.Range["K37"].FormulaLocal = "=K6+K7";
            // This and the next two cells take the column total for types other than "E", subtract
            // the "E" total, and subtract the matching CFDIC column for type "I" of this period.
            h10.Range["K38"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + ejercicio + "& \"09\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["K39"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + ejercicio + "& \"09\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["K40"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + ejercicio + "& \"09\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            // K37 (K6+K7) minus the three netted amounts.
            h10.Range["K41"].FormulaLocal = "=K37-K38-K39-K40";
            h10.Range["K42"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + nReg1.ToString() + ",CFDIC!$Y$2:$Y$" + nReg1.ToString() + "," + ejercicio + "& \"09\",CFDIC!$G$2:$G$" + nReg1.ToString() + ",\"=I\"),0)";
            h10.Range["K43"].FormulaLocal = "=K24";
            h10.Range["K44"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["K45"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["K46"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["K47"].FormulaLocal = "=K43-K44-K45-K46";
            h10.Range["K49"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIR!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            h10.Range["K50"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1.ToString() + ",CFDIE!$L$2:$L$" + nReg1.ToString() + ",\"9\",CFDIE!$G$2:$G$" + nReg1.ToString() + ",\"E\"),0)";
            // ENTERO rounds toward negative infinity, so -0.5 becomes -1, not 0.
            h10.Range["K52"].FormulaLocal = "=ENTERO(K42+K48-SUMA(K49:K51))";
            h10.Range["K53"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"9\"),0)";
            h10.Range["K54"].FormulaLocal = "=K52-K53";
            h10.Range["K55"].FormulaLocal = "=SUMA(C54:K54)";
            // Shades header and repeated-source cells gray once all formulas are in place.
            h10.Range["K5,K14,K37,K43"].Interior.Color = XlRgbColor.rgbLightGray;
        }
        #endregion
    }
}
