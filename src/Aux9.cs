/*
 * Lays out the RIF worksheet for the monthly provisional income tax calculation. It writes titles
 * and regime text, formulas that pull values from INICIO, and month headers in row 4. It also
 * writes a helper table with headers in AA1:AH1, month numbers in AA2:AA13 and a year list in
 * Z2:Z6. It finishes with colors, merges, alignment and column widths. CargaRIF writes only to the
 * RIF sheet and uses fixed values, so running it again rewrites the same cells.
 */
using System;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    class Aux9
    {
        public void CargaRIF()
        {
            int tReg = Variables.CFDI.TopeCFDI;
            Worksheet h1 = Globals.ThisWorkbook.Application.Sheets["INICIO"];
            Worksheet h2 = Globals.ThisWorkbook.Application.Sheets["RIF"];
            h2.get_Range("B1").set_Value(Type.Missing, "CALCULO DEL PAGO PROVISIONAL MENSUAL");
            // FormulaLocal takes the formula in the workbook's local language and separators, so
            // B2 keeps following INICIO!B2 as that cell changes.
            h2.get_Range("B2").FormulaLocal = "=INICIO!B2";
            h2.get_Range("D2").set_Value(Type.Missing, "REGIMEN:");
            h2.get_Range("E2").set_Value(Type.Missing, "REGIMEN DE INCORPORACION FISCAL");
            // B3 mirrors INICIO!C3 and is the year that the Z1 formula reads through ENTERO.
            h2.get_Range("B3").FormulaLocal = "=INICIO!C3";
            h2.get_Range("D3").set_Value(Type.Missing, "OPCION:");
            h2.get_Range("E3").set_Value(Type.Missing, "BIMESTRAL DEFINITIVO");
            h2.get_Range("L57").FormulaLocal = "=INICIO!A6";
            h2.get_Range("B4").set_Value(Type.Missing, "IMPUESTO SOBRE LA RENTA");
            h2.get_Range("C4").set_Value(Type.Missing, "ENE");
            h2.get_Range("D4").set_Value(Type.Missing, "FEB");
            h2.get_Range("E4").set_Value(Type.Missing, "MAR");
            h2.get_Range("F4").set_Value(Type.Missing, "ABR");
            h2.get_Range("G4").set_Value(Type.Missing, "MAY");
            h2.get_Range("H4").set_Value(Type.Missing, "JUN");
            h2.get_Range("I4").set_Value(Type.Missing, "JUL");
            h2.get_Range("J4").set_Value(Type.Missing, "AGO");
            h2.get_Range("K4").set_Value(Type.Missing, "SEP");
            h2.get_Range("L4").set_Value(Type.Missing, "OCT");
            h2.get_Range("M4").set_Value(Type.Missing, "NOV");
            h2.get_Range("N4").set_Value(Type.Missing, "DIC");
            h2.get_Range("B5").set_Value(Type.Missing, "INGRESOS POR:");
            h2.get_Range("AA1").set_Value(Type.Missing, "MES");
            h2.get_Range("AB1").set_Value(Type.Missing, "BASE GRAV");
            h2.get_Range("AC1").set_Value(Type.Missing, "LIMITE-I");
            h2.get_Range("AD1").set_Value(Type.Missing, "EX LIMITE-I");
            h2.get_Range("AE1").set_Value(Type.Missing, "EX-%");
            h2.get_Range("AF1").set_Value(Type.Missing, "MARGINAL");
            h2.get_Range("AG1").set_Value(Type.Missing, "CUOTA");
            h2.get_Range("AH1").set_Value(Type.Missing, "ISR-MES");
            // AA2:AA13 number the months 1 to 12 under MES; AA2:AA6 also supply the values Z1
            // returns for the years in Z2:Z6.
            h2.get_Range("AA2").set_Value(Type.Missing, "1");
            h2.get_Range("AA3").set_Value(Type.Missing, "2");
            h2.get_Range("AA4").set_Value(Type.Missing, "3");
            h2.get_Range("AA5").set_Value(Type.Missing, "4");
            h2.get_Range("AA6").set_Value(Type.Missing, "5");
            h2.get_Range("AA7").set_Value(Type.Missing, "6");
            h2.get_Range("AA8").set_Value(Type.Missing, "7");
            h2.get_Range("AA9").set_Value(Type.Missing, "8");
            h2.get_Range("AA10").set_Value(Type.Missing, "9");
            h2.get_Range("AA11").set_Value(Type.Missing, "10");
            h2.get_Range("AA12").set_Value(Type.Missing, "11");
            h2.get_Range("AA13").set_Value(Type.Missing, "12");
            // Years run from 2026 down to 2022 and pair row by row with AA2:AA6, so 2026 yields 1
            // and 2022 yields 5.
            h2.get_Range("Z2").set_Value(Type.Missing, "2026");
            h2.get_Range("Z3").set_Value(Type.Missing, "2025");
            h2.get_Range("Z4").set_Value(Type.Missing, "2024");
            h2.get_Range("Z5").set_Value(Type.Missing, "2023");
            h2.get_Range("Z6").set_Value(Type.Missing, "2022");
            // Z1 builds a sheet-name prefix: the year in B3 is looked up in Z2:Z6 and the matching
            // AA value follows "T" and precedes "!". For 2024 the lookup returns AA4's "3", giving
            // "T3!". A year outside Z2:Z6 makes BUSCARX return an error.
            h2.get_Range("Z1").FormulaLocal = "=\"T\"& BUSCARX(ENTERO(B3),Z2:Z6,AA2:AA6,0,0,1)&\"!\"";

            // The title cell is black with white text.
            h2.get_Range("B1").Interior.Color = Excel.XlRgbColor.rgbBlack;
            h2.get_Range("B1").Font.Color = Excel.XlRgbColor.rgbWhite;

            // Row 4 and row 18 share the slate-gray header style, though only row 4 gets text
            // here.
            h2.get_Range("B4:N4,B18:N18").Interior.Color = Excel.XlRgbColor.rgbLightSlateGray;
            h2.get_Range("B4:N4,B18:N18").Font.Color = Excel.XlRgbColor.rgbWhite;

            // Merging B1:N1 lets the title span the label column and all twelve month columns;
            // E2:H2 holds the regime name.
            h2.get_Range("B1:N1,E2:H2").MergeCells = true;
            h2.get_Range("B1,B4:N4,D2,E2").HorizontalAlignment = XlHAlign.xlHAlignCenter;

            // Column B holds the row labels and is wider than the twelve month columns C:N.
            h2.get_Range("B:B").ColumnWidth = 36;

            h2.get_Range("C:N").ColumnWidth = 12;



        }
    }
}
