/*
 * Builds a Spanish-locale Excel worksheet calculation by writing formulas through FormulaLocal
 * into column J of sheet h10, plus a helper row at AB9:AH9. The formulas read the CFDIE, CFDIC,
 * CFDIR and CFDIN sheets from row 2 down to row nReg1, keeping rows whose column L is "8", or
 * whose CFDIC column Y equals the year from sheet h1 followed by "08". Most of those sums are
 * further split by column G, which is "I", "P", "E" or "<>E". Subtotals build on each other: J26
 * feeds AB9, the AB9:AH9 lookup chain feeds J27, and J27 flows on into J31 and J34. Lower blocks
 * compute J41, J47 and J52 through J55 from the same data. After all formulas are set, J5, J14,
 * J37 and J43 are shaded light gray.
 */
namespace RENRALIN
{
    using System;
    using Microsoft.Office.Interop.Excel;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Linq;

    
    internal partial class Aux10
    {
        /// <summary>
        /// Overwrites the listed cells on each call and recalculates nothing itself, so h1, h10 and
        /// nReg1 must be set first. nReg1 is the last data row of every CFDI range. The tax chain
        /// works from J26, which is J13-J25 floored at zero. AC9 uses BUSCARX with match mode -1 to
        /// take the largest F2:F12 value not above AB9, from the table whose sheet prefix is in Z1,
        /// and AE9 and AG9 read columns E and G of that row. For example, J26=10000 and a row with
        /// F=8000, E=10, G=500 gives AD9=2000, AF9=200, AH9=700. J27 then becomes 700 and B27 shows
        /// 7 %.
        /// </summary>
        public void M8()
        {
            // The year from h1!C3 is spliced into the CFDIC formulas without quotes, so Excel
            // evaluates anio & "08" as the criterion. For example, C3=2024 yields "202408", which
            // is matched against CFDIC column Y in J7, J38, J39, J40 and J42.
            string anio = Convert.ToString(this.h1.get_Range("C3", global::System.Reflection.Missing.Value).Value).ToString();
            ((Range)this.h10.Cells[6, "J"]).FormulaLocal = string.Concat(new string[13]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"I\")+SUMAR.SI.CONJUNTO(CFDIE!$O$2:$O$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"P\"),0)"
			});
            ((Range)this.h10.Cells[7, "J"]).FormulaLocal = string.Concat(new string[9]
			{
				"=SUMAR.SI.CONJUNTO(CFDIC!$M$2:$M$",
				this.nReg1.ToString(),
				",CFDIC!$Y$2:$Y$",
				this.nReg1.ToString(),
				",",
				anio,
				"& \"08\",CFDIC!$G$2:$G$",
				this.nReg1.ToString(),
				",\"I\")*-1"
			});
            ((Range)this.h10.Cells[12, "J"]).FormulaLocal = "=SUMA(J6:J10)-J11";
            ((Range)this.h10.Cells[13, "J"]).FormulaLocal = "=SUMA(C12:J12)";
            ((Range)this.h10.Cells[15, "J"]).FormulaLocal = string.Concat(new string[13]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"I\")+SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"P\"),0)"
			});
            ((Range)this.h10.Cells[16, "J"]).FormulaLocal = string.Concat(new string[5]
			{
				"=SUMAR.SI.CONJUNTO(CFDIN!J2:J",
				this.nReg1.ToString(),
				",CFDIN!AM2:AM",
				this.nReg1.ToString(),
				",8)"
			});
            ((Range)this.h10.Cells[17, "J"]).FormulaLocal = "=INVERSIONES!$Q$3/12";
            ((Range)this.h10.Cells[23, "J"]).FormulaLocal = string.Concat(new string[7]
			{
				"=SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\")*-1"
			});
            ((Range)this.h10.Cells[24, "J"]).FormulaLocal = "=SUMA(J15:J21)-J22+J23";
            ((Range)this.h10.Cells[25, "J"]).FormulaLocal = "=SUMA(C24:J24)";
            ((Range)this.h10.Cells[26, "J"]).FormulaLocal = "=SI(J13-J25<0,0,J13-J25)";
            ((Range)this.h10.Cells[9, "AB"]).FormulaLocal = "=J26";
            ((Range)this.h10.Cells[9, "AC"]).FormulaLocal = "=SI.ERROR(BUSCARX($AB$9,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$F$2:$F$12\"),0,-1,1),0)";
            ((Range)this.h10.Cells[9, "AD"]).FormulaLocal = "=AB9-AC9";
            ((Range)this.h10.Cells[9, "AE"]).FormulaLocal = "=SI.ERROR(BUSCARX($AB$9,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$E$2:$E$12\"),0,-1,1),0)";
            ((Range)this.h10.Cells[9, "AF"]).FormulaLocal = "=(AD9*AE9)/100";
            ((Range)this.h10.Cells[9, "AG"]).FormulaLocal = "=SI.ERROR(BUSCARX($AB$9,INDIRECTO(Z1 & \"$F$2:$F$12\"),INDIRECTO(Z1 & \"$G$2:$G$12\"),0,-1,1),0)";
            ((Range)this.h10.Cells[9, "AH"]).FormulaLocal = "=SI(AF9+AG9>0,AF9+AG9,0)";
            ((Range)this.h10.Cells[27, "J"]).FormulaLocal = "=AH9";
            ((Range)this.h10.Cells[27, "B"]).FormulaLocal = "=\"IMPUESTO CALCULADO   (\" & SI.ERROR(DECIMAL(J27/J26*100,2),0) & \" % )\"";
            ((Range)this.h10.Cells[29, "J"]).FormulaLocal = string.Concat(new string[7]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$S$2:$S$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"I\"),0)"
			});
            ((Range)this.h10.Cells[30, "J"]).FormulaLocal = "=SUMA(C29:J29)";
            ((Range)this.h10.Cells[31, "J"]).FormulaLocal = "=SI(J27-J28-J30<0,0,J27-J28-J30)";
            ((Range)this.h10.Cells[32, "J"]).FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$H$5:$H$27,DYP!$C$5:$C$27,\"8\"),0)";
            ((Range)this.h10.Cells[33, "J"]).FormulaLocal = "=SUMA(C32:J32)";
            ((Range)this.h10.Cells[34, "J"]).FormulaLocal = "=J31-J33";
            ((Range)this.h10.Cells[37, "J"]).FormulaLocal = "=J6+J7";
            ((Range)this.h10.Cells[38, "J"]).FormulaLocal = string.Concat(new string[21]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$X$2:$X$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$V$2:$V$",
				this.nReg1.ToString(),
				",CFDIC!$Y$2:$Y$",
				this.nReg1.ToString(),
				",",
				anio,
				"& \"08\",CFDIC!$G$2:$G$",
				this.nReg1.ToString(),
				",\"=I\"),0)"
			});
            ((Range)this.h10.Cells[39, "J"]).FormulaLocal = string.Concat(new string[21]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$W$2:$W$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$U$2:$U$",
				this.nReg1.ToString(),
				",CFDIC!$Y$2:$Y$",
				this.nReg1.ToString(),
				",",
				anio,
				"& \"08\",CFDIC!$G$2:$G$",
				this.nReg1.ToString(),
				",\"=I\"),0)"
			});
            ((Range)this.h10.Cells[40, "J"]).FormulaLocal = string.Concat(new string[21]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$V$2:$V$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$T$2:$T$",
				this.nReg1.ToString(),
				",CFDIC!$Y$2:$Y$",
				this.nReg1.ToString(),
				",",
				anio,
				"& \"08\",CFDIC!$G$2:$G$",
				this.nReg1.ToString(),
				",\"=I\"),0)"
			});
            ((Range)this.h10.Cells[41, "J"]).FormulaLocal = "=J37-J38-J39-J40";
            ((Range)this.h10.Cells[42, "J"]).FormulaLocal = string.Concat(new string[21]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$P$2:$P$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\")-SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$",
				this.nReg1.ToString(),
				",CFDIC!$Y$2:$Y$",
				this.nReg1.ToString(),
				",",
				anio,
				"& \"08\",CFDIC!$G$2:$G$",
				this.nReg1.ToString(),
				",\"=I\"),0)"
			});
            ((Range)this.h10.Cells[43, "J"]).FormulaLocal = "=J24";
            ((Range)this.h10.Cells[44, "J"]).FormulaLocal = string.Concat(new string[13]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$X$2:$X$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\"),0)"
			});
            ((Range)this.h10.Cells[45, "J"]).FormulaLocal = string.Concat(new string[13]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$W$2:$W$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\"),0)"
			});
            ((Range)this.h10.Cells[46, "J"]).FormulaLocal = string.Concat(new string[13]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$V$2:$V$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\"),0)"
			});
            ((Range)this.h10.Cells[47, "J"]).FormulaLocal = "=J43-J44-J45-J46";
            ((Range)this.h10.Cells[49, "J"]).FormulaLocal = string.Concat(new string[13]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$",
				this.nReg1.ToString(),
				",CFDIR!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIR!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\"),0)"
			});
            ((Range)this.h10.Cells[50, "J"]).FormulaLocal = string.Concat(new string[13]
			{
				"=SI.ERROR(SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"<>E\")-SUMAR.SI.CONJUNTO(CFDIE!$R$2:$R$",
				this.nReg1.ToString(),
				",CFDIE!$L$2:$L$",
				this.nReg1.ToString(),
				",\"8\",CFDIE!$G$2:$G$",
				this.nReg1.ToString(),
				",\"E\"),0)"
			});
            ((Range)this.h10.Cells[52, "J"]).FormulaLocal = "=ENTERO(J42+J48-SUMA(J49:J51))";
            ((Range)this.h10.Cells[53, "J"]).FormulaLocal = "=SI.ERROR(SUMAR.SI.CONJUNTO(DYP!$K$5:$K$27,DYP!$C$5:$C$27,\"8\"),0)";
            ((Range)this.h10.Cells[54, "J"]).FormulaLocal = "=J52-J53";
            ((Range)this.h10.Cells[55, "J"]).FormulaLocal = "=SUMA(C54:J54)";
            ((Range)this.h10.Range["J5,J14,J37,J43"]).Interior.Color = XlRgbColor.rgbLightGray;
        }
    }
}
