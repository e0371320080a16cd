/*
 * Builds the layout of the workbook's INVERSIONES sheet, covering number formats, headers, totals
 * formulas, colours, borders and cell protection flags. The constructor reads the last asset row
 * and the sheet once. CargaINVERSIONES then uses them for every range that spans the data rows.
 * Row 3 holds totals and dates, row 4 holds headers, and rows 5 through topeAF hold the per-asset
 * data.
 */
using Microsoft.Office.Interop.Excel;
using System;

namespace RENRALIN {
	class Aux28 {

		/// <summary>
		/// Last data row of the asset list, copied from Variables.Activos.TopeActivos at
		/// construction; for example, 40 makes the data block rows 5 to 40.
		/// </summary>
		int topeAF;
		/// <summary>
		/// Target sheet, looked up by the name INVERSIONES in the active workbook's application.
		/// </summary>
		Worksheet h28;
		/// <summary>
		/// Writes formats, labels and formulas in place on every call, so running it again
		/// overwrites the same cells rather than adding rows.
		/// </summary>
		public void CargaINVERSIONES()
		{
			h28.Application.ActiveWindow.Zoom = 120;
			h28.Range["A3"].NumberFormat = "####";
			h28.Range["J:J,K:K"].NumberFormat = "##%";
			h28.Range["F:F,L:L,P:S,W:Y,AD:AD,Y3:AO3"].NumberFormat = "#,##0.00";
			h28.Range["H:H,W:Y,AD:AD,AF:AK"].NumberFormat = "#,##0";
			h28.Range["AC:AC"].NumberFormat = "#.0000";
			// Date format covers the year-end cells plus the acquisition, use and disposal dates
			// of every data row, from C5 to E at topeAF.
			h28.Range["AA3,Z3,C5:E" + topeAF].NumberFormat = "dd/MM/yyyy";
			// These hidden columns stay in the sheet, and formulas can still reference them.
			h28.Range["L:O,I:I,S:V,Z:AA"].Columns.Hidden = true;
			h28.Range["C3:E3,G1,G3,A4:AO4,P2,AC2"].Font.Size = 8;

			h28.Range["A1"].Value = "CEDULA DE INTEGRACION DE INVERSIONES";
			h28.Range["A2"].FormulaLocal = "=INICIO!$B$2";
			h28.Range["AA2"].Value = "EJER CALC";
			h28.Range["Z2"].Value = "EJER ANT";
			h28.Range["A3"].FormulaLocal = "=INICIO!$C$3";
			h28.Range["C3"].Value = "DD/MM/AAAA";
			h28.Range["D3"].Value = "DD/MM/AAAA";
			h28.Range["E3"].Value = "SUMA >>";
			// Year-end date of the year typed in A3 (reached via INICIO!C3); for example, 2023
			// gives 31/12/2023 here and 31/12/2022 in Z3, and a non-numeric year shows "-".
			h28.Range["AA3"].FormulaLocal = "=SI.ERROR(FECHA($A$3,12,31),\"-\")";
			h28.Range["Z3"].FormulaLocal = "=SI.ERROR(FECHA($A$3-1,12,31),\"-\")";
			h28.Range["A4"].Value = "DESCRIPCION";
			h28.Range["B4"].Value = "TIPO";
			h28.Range["C4"].Value = "F ADQUISICION";
			h28.Range["D4"].Value = "F UTILIZACION";
			h28.Range["E4"].Value = "FECHA BAJA";
			h28.Range["F4"].Value = "MOI";
			h28.Range["G3"].Value = "TDEDUCCION";
			h28.Range["G4"].Value = "(N/H)";
			h28.Range["H4"].Value = "TMONTO";
			h28.Range["I4"].Value = "IDTIPO";
			h28.Range["J4"].Value = "TASACONT";
			h28.Range["K4"].Value = "TASAFIS";
			h28.Range["L4"].Value = "$DEP CMENS";
			h28.Range["M4"].Value = "#TOTAL CMES";
			h28.Range["N4"].Value = "#ACUM CMES";
			h28.Range["O4"].Value = "#EJER CMES";
			h28.Range["P4"].Value = "$DEPC ANTERIOR";
			h28.Range["Q4"].Value = "$DEPC EJERCICIO";
			h28.Range["R4"].Value = "$DEPC ACUMULADA";
			h28.Range["S4"].Value = "$DEP FMENS";
			h28.Range["T4"].Value = "#T FMES";
			h28.Range["U4"].Value = "#Y FMES";
			h28.Range["V4"].Value = "#X FMES";
			h28.Range["W4"].Value = "$DEPF ANTERIOR";
			h28.Range["X4"].Value = "$DEPF EJERCICIO";
			h28.Range["Y4"].Value = "$DEPF ACUMULADA";
			h28.Range["Z4"].Value = "";
			h28.Range["AA4"].Value = "";
			h28.Range["AB4"].Value = "1/2 EJER";
			h28.Range["AC4"].Value = "FACTOR INPC";
			h28.Range["AD4"].Value = "$ DEPF ACTUALIZADA";
			h28.Range["AH4"].Value = "";
			h28.Range["AI4"].Value = "";
			h28.Range["AJ4"].Value = "";
			h28.Range["AK4"].Value = "";
			h28.Range["AL4"].Value = "";
			h28.Range["AM4"].Value = "";
			h28.Range["AN4"].Value = "";
			h28.Range["AO4"].Value = "";
			// AF through AK are six monthly columns, January to June, each totalled in row 3
			// below.
			h28.Range["AF4"].Value = "PP ENE";
			h28.Range["AG4"].Value = "PP FEB";
			h28.Range["AH4"].Value = "PP MAR";
			h28.Range["AI4"].Value = "PP ABR";
			h28.Range["AJ4"].Value = "PP MAY";
			h28.Range["AK4"].Value = "PP JUN";

			h28.Range["P2"].Value = "AJUSTEXDECL";
			h28.Range["AC2"].Value = "AJUSTEXDECL";

			// FormulaLocal is required because the formulas use localized function names (Suma,
			// SI.ERROR, FECHA); with topeAF 40 this becomes =Suma(F5:F40).
			h28.Range["F3"].FormulaLocal = "=Suma(F5:F" + topeAF + ")";
			h28.Range["P3"].FormulaLocal = "=Suma(P5:P" + topeAF + ")";
			h28.Range["Q3"].FormulaLocal = "=Suma(Q5:Q" + topeAF + ")";
			h28.Range["R3"].FormulaLocal = "=Suma(R5:R" + topeAF + ")";
			h28.Range["W3"].FormulaLocal = "=Suma(W5:W" + topeAF + ")";
			h28.Range["X3"].FormulaLocal = "=Suma(X5:X" + topeAF + ")";
			h28.Range["Y3"].FormulaLocal = "=Suma(Y5:Y" + topeAF + ")";
			h28.Range["AD3"].FormulaLocal = "=Suma(AD5:AD" + topeAF + ")";
			h28.Range["AF3"].FormulaLocal = "=Suma(AF5:AF" + topeAF + ")";
			h28.Range["AG3"].FormulaLocal = "=Suma(AG5:AG" + topeAF + ")";
			h28.Range["AH3"].FormulaLocal = "=Suma(AH5:AH" + topeAF + ")";
			h28.Range["AI3"].FormulaLocal = "=Suma(AI5:AI" + topeAF + ")";
			h28.Range["AJ3"].FormulaLocal = "=Suma(AJ5:AJ" + topeAF + ")";
			h28.Range["AK3"].FormulaLocal = "=Suma(AK5:AK" + topeAF + ")";
			//FORMATO
			h28.Range["A1"].Interior.Color = XlRgbColor.rgbBlack;
			h28.Range["A1"].Font.Color = XlRgbColor.rgbWhite;					
			h28.Range["H4:AD4,AF4:AK4"].Interior.Color = XlRgbColor.rgbGray;	
			h28.Range["H4:AD4,AF4:AK4"].Font.Color = XlRgbColor.rgbWhite;
			h28.Range["P2,AC2"].Interior.Color = XlRgbColor.rgbLightYellow;
			h28.Range["C3:AD3,AF3:AK3"].Interior.Color = XlRgbColor.rgbLightGoldenrodYellow;
			h28.Range["A4:G4,Q2,AD2"].Interior.Color = XlRgbColor.rgbLightGreen;
			h28.Range["A1:G1"].MergeCells = true;
			h28.Range["A1,P2,AC2,A4:AK4,C3,D3,Z2,G:G,AM:AM"].HorizontalAlignment = XlHAlign.xlHAlignCenter;
			h28.Range["AE2:AF2,AC2:AN2"].VerticalAlignment = XlHAlign.xlHAlignCenter;
			h28.Range["A2,A3"].HorizontalAlignment = XlHAlign.xlHAlignLeft;
			h28.Range["E3"].HorizontalAlignment = XlHAlign.xlHAlignRight;
			h28.Range["A:B"].ColumnWidth = 24;
			h28.Range["F:F,H:H,P:R,W:Y,AC:AQ"].ColumnWidth = 14;
			// Dotted hairline borders cover the whole block from A1 to column AQ down to the last
			// data row.
			Borders borders = h28.Range["A1:AQ"+topeAF].Borders;
			borders.LineStyle = XlLineStyle.xlDot;
			borders.Weight = XlBorderWeight.xlHairline;
			// Hidden formulas and the unlocked input cells only take effect once the sheet is
			// protected; unlocked A:G data cells and Q2, AD2 stay editable then.
			h28.Range["A2,A3,F3,P3:AD3,AF3:AK3,H5:AK"+topeAF].FormulaHidden=true;
			h28.Range["A5:G"+topeAF+",Q2,AD2"].Locked=false;
	}
		/// <summary>
		/// TopeActivos must already be set before construction; later changes to it are not seen by
		/// this instance.
		/// </summary>
		public Aux28()
		{
			topeAF = Variables.Activos.TopeActivos;
			h28 = Globals.ThisWorkbook.Application.Sheets["INVERSIONES"];
		}
	}
}
