/*
 * Builds the monthly provisional payment sheet on worksheet h8 in one pass. CargaRESICO sets
 * number formats first, then writes the title, the month headers and the row labels of a tax block
 * (rows 4 to 17) and a VAT block (rows 18 to 36), with one column per month from C to N. Beside
 * them, columns AA to AE hold a lookup table that pairs each month with its row 9 sum and lists
 * five tiers with limits and factors. It ends with widths, alignment, merges, shading and borders,
 * and it marks which cells stay editable and which formulas are hidden once the sheet is
 * protected.
 */
using Microsoft.Office.Interop.Excel;
using System;

namespace RENRALIN
{
    partial class Aux8
    {
        //variables globales
        int tReg;
        /// <summary>
        /// h8 must already point to the target worksheet when CargaRESICO runs; while it is null,
        /// the first Range access throws NullReferenceException.
        /// </summary>
        Microsoft.Office.Interop.Excel.Worksheet h1, h8;
        /// <summary>
        /// Writes layout, labels, the lookup table and formatting into h8. It writes labels but no
        /// month formulas outside the AB column, so running it again overwrites the same cells with
        /// the same content.
        /// </summary>
        public void CargaRESICO()
        {
            // The text format "@" is applied before the month numbers are written into AA2:AA13,
            // so they are stored as text ("1" to "12") and not as numbers.
            h8.Range["AA1:AA13"].NumberFormat = "@";
            h8.Range["C5:N46"].NumberFormat = "#,##0";
            h8.Range["AC2:AD6"].NumberFormat = "#,###.00";
            // Row 11 holds the applicable rate per month, and AF2:AF6 is the TASA column of the
            // tier table, so both show two decimals.
            h8.Range["C11:N11,AF2:AF6"].NumberFormat = "#.00";
            // Titulo
            h8.Range["B1"].Value = "CALCULO DEL PAGO PROVISIONAL MENSUAL";
            // B2, B3 and L38 take their values from a sheet named INICIO in the same workbook, so
            // that sheet must exist for these formulas to resolve.
            h8.Range["B2"].Formula = "=INICIO!B2";
            h8.Range["D2"].Value = "REGIMEN:";
            h8.Range["E2"].Value = "REGIMEN SIMPLIFICADO DE CONFIANZA";
            h8.Range["B3"].Formula = "=INICIO!C3";
            h8.Range["L38"].Formula = "=INICIO!A6";
            // ISR
            h8.Range["B4"].Value = "IMPUESTO SOBRE LA RENTA";
            h8.Range["C4"].Value = "ENE";
            h8.Range["D4"].Value = "FEB";
            h8.Range["E4"].Value = "MAR";
            h8.Range["F4"].Value = "ABR";
            h8.Range["G4"].Value = "MAY";
            h8.Range["H4"].Value = "JUN";
            h8.Range["I4"].Value = "JUL";
            h8.Range["J4"].Value = "AGO";
            h8.Range["K4"].Value = "SEP";
            h8.Range["L4"].Value = "OCT";
            h8.Range["M4"].Value = "NOV";
            h8.Range["N4"].Value = "DIC";
            h8.Range["B5"].Value = "CFDIE COBRADOS";
            h8.Range["B6"].Value = "CFDIE CANCELADOS";
            h8.Range["B7"].Value = "OTROS INGRESOS ACUMULABLES (+)";
            h8.Range["B8"].Value = "OTROS INGRESOS NO ACUMULABLES (-)";
            h8.Range["B9"].Value = "SUMA INGRESOS ACUMULABLES MES";
            h8.Range["B10"].Value = "SUMA INGRESOS ACUMULABLES PERIODO";
            h8.Range["B11"].Value = "TASA APLICABLE A LA BASE FISCAL";
            h8.Range["B12"].Value = "PAGO PROVISIONAL CALCULADO";
            h8.Range["B13"].Value = "RETENCIONES ISR A FAVOR";
            h8.Range["B14"].Value = "PAGO PROVISIONAL DETERMINADO";
            h8.Range["B15"].Value = "PAGO PROVISIONAL DECLARADO";
            h8.Range["B16"].Value = "DIFERENCIA MES";
            h8.Range["B17"].Value = "DIFERENCIA ACUMULADA";
            h8.Range["B18"].Value = "IMPUESTO AL VALOR AGREGADO";
            h8.Range["C18"].Value = "ENE";
            h8.Range["D18"].Value = "FEB";
            h8.Range["E18"].Value = "MAR";
            h8.Range["F18"].Value = "ABR";
            h8.Range["G18"].Value = "MAY";
            h8.Range["H18"].Value = "JUN";
            h8.Range["I18"].Value = "JUL";
            h8.Range["J18"].Value = "AGO";
            h8.Range["K18"].Value = "SEP";
            h8.Range["L18"].Value = "OCT";
            h8.Range["M18"].Value = "NOV";
            h8.Range["N18"].Value = "DIC";
            h8.Range["B19"].Value = "ACTIVIDADES COBRADAS";
            h8.Range["B20"].Value = "ACTIVIDADES COBRADAS AL 16 %";
            h8.Range["B21"].Value = "ACTIVIDADES COBRADAS AL 8 %";
            h8.Range["B22"].Value = "ACTIVIDADES COBRADAS AL 0 %";
            h8.Range["B23"].Value = "ACTIVIDADES COBRADAS EXENTAS";
            h8.Range["B24"].Value = "IVA TRASLADADO";
            h8.Range["B25"].Value = "ACTIVIDADES PAGADAS";
            h8.Range["B26"].Value = "ACTIVIDADES PAGADAS AL 16 %";
            h8.Range["B27"].Value = "ACTIVIDADES PAGADAS AL 8 %";
            h8.Range["B28"].Value = "ACTIVIDADES PAGADAS AL 0 %";
            h8.Range["B29"].Value = "ACTIVIDADES PAGADAS EXENTAS";
            h8.Range["B30"].Value = "IVA ACREDITABLE";
            h8.Range["B31"].Value = "IVA RETENIDO";
            h8.Range["B32"].Value = "ACREDITAMIENTO SALDOS A FAVOR";
            h8.Range["B33"].Value = "IMPUESTO A PAGAR (FAVOR)";
            h8.Range["B34"].Value = "IMPUESTO PAGADO (DECLARADO)";
            h8.Range["B35"].Value = "DIFERENCIA A CARGO MES";
            h8.Range["B36"].Value = "DIFERENCIA A CARGO ACUMULADA";
            // Tabla para ISR calculo
            h8.Range["AA1"].Value = "MES";
            h8.Range["AB1"].Value = "BASEF";
            h8.Range["AC1"].Value = "LINF";
            h8.Range["AD1"].Value = "LSUP";
            h8.Range["AE1"].Value = "FACTOR";
            h8.Range["AF1"].Value = "TASA";
            h8.Range["AG1"].Value = "ISR MES";
            h8.Range["AA2"].Value = "1";
            h8.Range["AA3"].Value = "2";
            h8.Range["AA4"].Value = "3";
            h8.Range["AA5"].Value = "4";
            h8.Range["AA6"].Value = "5";
            h8.Range["AA7"].Value = "6";
            h8.Range["AA8"].Value = "7";
            h8.Range["AA9"].Value = "8";
            h8.Range["AA10"].Value = "9";
            h8.Range["AA11"].Value = "10";
            h8.Range["AA12"].Value = "11";
            h8.Range["AA13"].Value = "12";
            // Each AB row links one month number in AA to that month's row 9 sum. Month n reads
            // column C shifted by n-1, so AB4 (month 3) reads E9, the March column.
            h8.Range["AB2"].Formula = "=C9";
            h8.Range["AB3"].Formula = "=D9";
            h8.Range["AB4"].Formula = "=E9";
            h8.Range["AB5"].Formula = "=F9";
            h8.Range["AB6"].Formula = "=G9";
            h8.Range["AB7"].Formula = "=H9";
            h8.Range["AB8"].Formula = "=I9";
            h8.Range["AB9"].Formula = "=J9";
            h8.Range["AB10"].Formula = "=K9";
            h8.Range["AB11"].Formula = "=L9";
            h8.Range["AB12"].Formula = "=M9";
            h8.Range["AB13"].Formula = "=N9";
            // The five tiers are contiguous. Each lower limit in AC sits just above the previous
            // upper limit in AD, for example 25000 then 25001, and 83333.33 then 83333.34. The
            // factor in AE rises with each tier, from 1 up to 2.5.
            h8.Range["AC2"].Value = "1";
            h8.Range["AD2"].Value = "25000";
            h8.Range["AE2"].Value = "1";
            h8.Range["AC3"].Value = "25001";
            h8.Range["AD3"].Value = "50000";
            h8.Range["AE3"].Value = "1.10";
            h8.Range["AC4"].Value = "50001";
            h8.Range["AD4"].Value = "83333.33";
            h8.Range["AE4"].Value = "1.5";
            h8.Range["AC5"].Value = "83333.34";
            h8.Range["AD5"].Value = "208333.33";
            h8.Range["AE5"].Value = "2";
            h8.Range["AC6"].Value = "208333.34";
            h8.Range["AD6"].Value = "3500000";
            h8.Range["AE6"].Value = "2.5";
            // Formatos
            h8.Range["B:B"].ColumnWidth = 36;
            h8.Range["C:N"].ColumnWidth = 12;
            h8.Range["E2"].Font.Size = 9;
            // These merges cover the title across B1:N1, the regime name in E2:H2 and the INICIO
            // reference in L38:N38. The alignments set next act on the merged areas.
            h8.Range["B1:N1,E2:H2,L38:N38"].MergeCells = true;
            h8.Range["B1,B4:N4,D2,E2,B18:N18,B19"].HorizontalAlignment = XlHAlign.xlHAlignCenter;
            h8.Range["E2"].VerticalAlignment = XlHAlign.xlHAlignCenter;
            h8.Range["B2,B3,B5:B16,B20:B31"].HorizontalAlignment = XlHAlign.xlHAlignLeft;
            h8.Range["L38"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            // Sombreados
            h8.Range["B1"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack;
            h8.Range["B1"].Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbWhite;
            h8.Range["B4:N4,B18:N18"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightSlateGray;
            h8.Range["B4:N4,B18:N18"].Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbWhite;
            h8.Range["B37:N37"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightSlateGray;
            h8.Range["E2,B19:N19,B25:N25"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightSteelBlue;
            // Gray marks the labels of the manual-input rows 7, 8 and 32 and the declared-payment
            // rows 15 and 34. Green (next line) marks their editable month cells.
            h8.Range["B7,B8,C15:N15,B32,C34:N34"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGray;
            h8.Range["C7:N8,C32:N32"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGreen;
            // Gold marks the result rows: determined payment (14), VAT charged (24), creditable
            // VAT (30) and tax payable (33).
            h8.Range["C14:N14,C24:N24,C30:N30,C33:N33"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbGold;
            // Dotted hairline borders are drawn on every cell of B1:N37, covering both blocks and
            // the separator row 37.
            Microsoft.Office.Interop.Excel.Range rg = h8.Range["B1:N37"];
            Microsoft.Office.Interop.Excel.Borders borders = rg.Borders;
            borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDot;
            borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline;
            // Locked and FormulaHidden only take effect once the sheet is protected. The cells
            // unlocked here are the green input rows for other income and credits of favorable
            // balances, so the user can still type in them after protection.
            h8.Range["C7:N8,C32:N32"].Locked = false;
            // When the sheet is protected, the formula bar does not show formulas in these cells,
            // which cover the title references and the computed rows of both blocks. The unlocked
            // input rows are left out of this list.
            h8.Range["B2:C2,B3,C5:N6,C9:N17,C20:N31,C33:N36"].FormulaHidden = true;
        }
    }
}
