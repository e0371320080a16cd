/*
 * Builds the column-L figures of sheet h10 by writing Spanish-locale formulas through
 * FormulaLocal, so Excel recalculates them live instead of the code computing values. Most
 * formulas sum CFDIE, CFDIR or CFDIC rows whose column L (or Y for CFDIC) matches "10" and whose
 * column G type is "I", "P" or "E". Every CFDI range ends at row nReg1, which must already hold
 * the last data row before M10 runs. The formulas chain top to bottom through cells L6–L55, and a
 * helper block in AB11:AH11 feeds L27.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    partial class Aux10
    {
        public void M10()
        {
            dynamic anio;

            // The value in h1!C3 is pasted unquoted into the CFDIC criteria as anio & "10". Text
            // in C3 becomes a cell reference or name in the formula, not a literal.
            anio = h1.Range["C3"].Value;
            anio = Convert.ToString(anio);

            // L6 adds the "I" and "P" rows of CFDIE column O, and SI.ERROR turns any error into 0.
            h10.Range["L6"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\""
                + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"I\""
            + ")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\""
                + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"P\""
            + "),0)";

            // CFDIC rows are matched on column Y equal to anio followed by "10". The total is
            // negated so it subtracts inside the SUMA in L12.
            h10.Range["L7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& " + "\"10\"" + ",CFDIC!$G$2:$G$" + nReg1 + "," + "\"I\"" + "" + ")*-1";
            // L8–L11 are not written here, so whatever the sheet already holds in them flows into
            // this total.
            h10.Range["L12"].FormulaLocal = "=SUMA(L6:L10)-L11";

            // Sums row 12 from column C through L, so this column's figure is added to the values
            // in the columns to its left.
            h10.Range["L13"].FormulaLocal = "=SUMA(C12:L12)";

            h10.Range["L15"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"I\"" + ")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"P\"" + "),0)";

            // Unlike the other criteria, this one is the bare number 10, and the ranges are
            // relative rather than absolute.
            h10.Range["L16"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!J2:J" + nReg1 + ",CFDIN!AM2:AM" + nReg1 + "," + "10" + ")";

            // Takes one twelfth of INVERSIONES!Q3.
            h10.Range["L17"].FormulaLocal = "=INVERSIONES!$Q$3/12";

            // The "E" rows are negated here and then added in L24, so they reduce that total.
            // There is no SI.ERROR wrapper, so an error shows through.
            h10.Range["L23"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"E\"" + ")*-1";

            h10.Range["L24"].FormulaLocal = "=SUMA(L15:L21)-L22+L23";

            h10.Range["L25"].FormulaLocal = "=SUMA(C24:L24)";

            // Clamps the difference at zero, so L26 is never negative.
            h10.Range["L26"].FormulaLocal = "=SI(L13-L25<0,0,L13-L25)";

            h10.Range["AB11"].FormulaLocal = "=L26";
            // INDIRECTO builds the lookup range from the text in Z1 followed by $F$2:$F$12. Match
            // mode -1 returns the exact value or the next smaller one, and no match gives 0. For
            // example, with AB11 = 15000 and F holding 10000 and 20000, AC11 = 10000 and AD11 =
            // 5000.
            h10.Range["AC11"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$11,INDIRECTO(Z1 & " + @"""$F$2:$F$12""" + "),INDIRECTO(Z1 & " + @"""$F$2:$F$12""" + "),0,-1,1),0)";
            h10.Range["AD11"].FormulaLocal = "=AB11-AC11";
            // The same lookup returns column E of the matched row, which AF11 treats as a
            // percentage: with AD11 = 5000 and E = 10, AF11 = 500.
            h10.Range["AE11"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$11,INDIRECTO(Z1 & " + @"""$F$2:$F$12""" + "),INDIRECTO(Z1 & " + @"""$E$2:$E$12""" + "),0,-1,1),0)";
            h10.Range["AF11"].FormulaLocal = "=(AD11*AE11)/100";
            h10.Range["AG11"].FormulaLocal = "=SI.ERROR(BUSCARX($AB$11,INDIRECTO(Z1 & " + @"""$F$2:$F$12""" + "),INDIRECTO(Z1 & " + @"""$G$2:$G$12""" + "),0,-1,1),0)";
            // Adds the column-G amount from the matched row and floors the result at zero.
            h10.Range["AH11"].FormulaLocal = "=SI(AF11+AG11>0,AF11+AG11,0)";

            h10.Range["L27"].FormulaLocal = "=AH11";
            // The label shows L27 as a percentage of L26 with two decimals. When L26 is 0 the
            // division errors, and SI.ERROR shows 0 instead.
            h10.Range["B27"].FormulaLocal = @"=" + "\"IMPUESTO CALCULADO   (\"" + " &" + " SI.ERROR(DECIMAL(L27/L26*100,2),0)" + " & " + "\" % )\"";

            h10.Range["L29"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"I\"" + "),0)";

            h10.Range["L30"].FormulaLocal = "=SUMA(C29:L29)";
            // Clamped at zero like L26. L28 is not set here.
            h10.Range["L31"].FormulaLocal = "=SI(L27-L28-L30<0,0,L27-L28-L30)";
            // DYP uses a fixed block, rows 5–27, rather than nReg1.
            h10.Range["L32"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,"  + "\"10\"" + "),0)";
            h10.Range["L33"].FormulaLocal = "=SUMA(C32:L32)";
            // Not clamped, so L34 can go negative.
            h10.Range["L34"].FormulaLocal = "=L31-L33";

            h10.Range["L37"].FormulaLocal = "=L6+L7";
            // Each of L38–L40 subtracts the "E" rows from the non-"E" rows of one CFDIE column,
            // then subtracts the matching CFDIC column. The "=I" criterion matches the same rows
            // as "I".
            h10.Range["L38"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + @"""10""" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"<>E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + @"""10"""+ ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& " + "\"10\"" + ",CFDIC!$G$2:$G$" + nReg1 + "," + "\"=I\"" + "),0)";

            h10.Range["L39"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"<>E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& " + "\"10\"" + ",CFDIC!$G$2:$G$" + nReg1 + "," + "\"=I\"" + "),0)";

            h10.Range["L40"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"<>E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& " + "\"10\"" + ",CFDIC!$G$2:$G$" + nReg1 + "," + "\"=I\"" + "),0)";

            // Deducts the three adjusted sums from the L6+L7 base in L37.
            h10.Range["L41"].FormulaLocal = "=L37-L38-L39-L40";

            h10.Range["L42"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"<>E\"" + ")"
                + "-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"E\"" + ")"
                + "-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$" + nReg1 + ",CFDIC!$Y$2:$Y$" + nReg1 + "," + anio + "& " + "\"10\"" + ",CFDIC!$G$2:$G$" + nReg1 + "," + "\"=I\"" + "),0)";
            // Reuses the L24 total as the base that L44–L46 reduce in L47.
            h10.Range["L43"].FormulaLocal = "=L24";
            h10.Range["L44"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"<>E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"E\"" + "),0)";
            h10.Range["L45"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"<>E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"E\"" + "),0)";
            h10.Range["L46"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"<>E\"" + ")"
                + "-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"E\"" + "),0)";

            h10.Range["L47"].FormulaLocal = "=L43-L44-L45-L46";

            h10.Range["L49"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"<>E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1 + ",CFDIR!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIR!$G$2:$G$" + nReg1 + "," + "\"E\"" + "),0)";
            h10.Range["L50"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"<>E\"" + ")" + "-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$" + nReg1 + ",CFDIE!$L$2:$L$" + nReg1 + "," + "\"10\"" + ",CFDIE!$G$2:$G$" + nReg1 + "," + "\"E\"" + "),0)";

            // ENTERO rounds down to a whole number. L48 and L51 are read but not written by this
            // method.
            h10.Range["L52"].FormulaLocal = "=ENTERO(L42+L48-SUMA(L49:L51))";

            h10.Range["L53"].FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27," + "\"10\"" + "),0)";

            h10.Range["L54"].FormulaLocal = "=L52-L53";

            // Another running total across columns C through L, like L13 and L25.
            h10.Range["L55"].FormulaLocal = "=SUMA(C54:L54)";

            // Shades the section header cells. L37 and L43 hold formulas and keep them; only their
            // fill changes.
            h10.Range["L5,L14,L37,L43"].Interior.Color = Excel.XlRgbColor.rgbLightGray;
        }

    }

}
