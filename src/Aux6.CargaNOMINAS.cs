/*
 * Lays out the payroll summary on worksheet h6, grouped by concept: number formats, fixed labels
 * and concept codes, a few formulas, then colors, merges, alignment, borders and protection flags.
 * CargaNOMINAS reads or writes no other sheet here, although its formulas refer to the INICIO
 * sheet. Each step dereferences h6, so h6 must already point to a worksheet before the call.
 */
using Microsoft.Office.Interop.Excel;
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    partial class Aux6
    {
        private int tReg;
        private Worksheet h1, h4, h5, h6;

        /// <summary>
        /// Formats are applied before any value is written, so B5:B25 is already text when codes
        /// like "001" arrive; if the order were reversed, Excel would turn them into the number 1.
        /// </summary>
        public void CargaNOMINAS()
        {

            // The "#,##0" format covers the amount blocks, the cancelled-receipt totals and
            // J5:M200, which has no labels here, and shows values rounded to whole units.
            h6.get_Range("C5:F24,C29:C30,F27:F30,J3:M3,J5:M200").NumberFormat = "#,##0";
            h6.get_Range("B5:B25").NumberFormat = "@";
            // F26 shows a fraction as a percent, so 0.53 is displayed as 53%.
            h6.get_Range("F26").NumberFormat = "##%";
            // Four decimals fit the quotients in B26 and B27; for example, 0.2 is shown as 0.2000.
            h6.get_Range("B26:B27").NumberFormat = "#.0000";

            h6.get_Range("A1").Value = "RESUMEN DE NOMINAS POR CONCEPTOS";


            // FormulaLocal parses the text in the language of the running Excel, so these links
            // and the Spanish function names below work only where that locale is active.
            h6.get_Range("A2").FormulaLocal = "=INICIO!B2";
            h6.get_Range("A3").FormulaLocal = "=INICIO!C3";
            h6.get_Range("B2").Value = "# COMP";
            h6.get_Range("A4").Value = "PERCEPCIONES:";
            h6.get_Range("B4").Value = "CLAVE";
            h6.get_Range("C4").Value = "GRAVADAS";
            h6.get_Range("D4").Value = "EXENTAS";
            h6.get_Range("E4").Value = "GRAVADAS";
            h6.get_Range("F4").Value = "EXENTAS";
            h6.get_Range("E3").Value = "ACUMULADOS";
            h6.get_Range("A5").Value = "Sueldos,Salarios,Rayas ";
            h6.get_Range("B5").Value = "001";
            h6.get_Range("A6").Value = "Gratificacion Anual (Aguinaldo)";
            h6.get_Range("B6").Value = "002";
            h6.get_Range("A7").Value = "PTU";
            h6.get_Range("B7").Value = "003";
            h6.get_Range("A8").Value = "Prima Vacacional";
            h6.get_Range("B8").Value = "021";
            h6.get_Range("A9").Value = "Separacion";
            h6.get_Range("B9").Value = "023";
            h6.get_Range("A10").Value = "Comisiones";
            h6.get_Range("B10").Value = "028";
            h6.get_Range("A11").Value = "Vales de Despensa";
            h6.get_Range("B11").Value = "029";
            h6.get_Range("A12").Value = "Ingresos Asimilables a Salarios";
            h6.get_Range("B12").Value = "046";
            h6.get_Range("A13").Value = "Demas Percepciones";
            h6.get_Range("B13").FormulaLocal = "-";
            h6.get_Range("A14").Value = "Total Percepciones";
            // The leading apostrophe stores "=" as literal text instead of starting a formula.
            h6.get_Range("B14").Value = "'=";
            h6.get_Range("A15").Value = "Subsidio Aplicado";
            h6.get_Range("B15").Value = "-";
            h6.get_Range("A16").Value = "DEDUCCIONES:";
            h6.get_Range("B16").Value = "CLAVE";
            h6.get_Range("A17").Value = "IMSS";
            h6.get_Range("B17").Value = "001";
            h6.get_Range("A18").Value = "ISR";
            h6.get_Range("B18").Value = "002";
            h6.get_Range("A19").Value = "Prestamos y Ahorro";
            h6.get_Range("B19").Value = "004";
            h6.get_Range("A20").Value = "Pago de casa INFONAVIT";
            h6.get_Range("B20").Value = "010";
            h6.get_Range("A21").Value = "Pago INFONACOT";
            h6.get_Range("B21").Value = "011";
            h6.get_Range("A22").Value = "Pago Credito de INFONAVIT";
            h6.get_Range("B22").Value = "009";
            h6.get_Range("A23").Value = "Demas Deducciones";
            h6.get_Range("B23").Value = "-";
            h6.get_Range("A24").Value = "Total Deducciones";
            h6.get_Range("B24").Value = "'=";
            h6.get_Range("D25").Value = "CALCULO DE DEDUCIBILIDAD ANUAL ISR";
            h6.get_Range("A26").Value = "COCIENTE DEL EJERCICIO ACT";
            // B26 divides exempt by taxed accumulated totals. For example, F14=300 and E14=1200
            // give 0.2500, and SI.ERROR returns 0 when E14 is zero or empty.
            h6.get_Range("B26").FormulaLocal = "=SI.ERROR(F14/E14,0)";
            h6.get_Range("D26").Value = "Porcentaje de Deducibilidad (53/47)";
            h6.get_Range("A27").Value = "COCIENTE DEL EJERCICIO ANT";
            h6.get_Range("D27").Value = "Monto Deducible";
            h6.get_Range("D28").Value = "Monto NO Deducible Calculado";
            h6.get_Range("A29").Value = "PERCEPCIONES DE RECIBOS DE NOMINA CANCELADOS";
            h6.get_Range("D29").Value = "Ajuste para Declaracion";
            h6.get_Range("A30").Value = "DEDUCCIONES  DE RECIBOS DE NOMINA CANCELADOS";
            h6.get_Range("D30").Value = "Monto NO Deducible Declarado";
            // When E29 holds exactly "SOLO AJUSTE", F30 takes only the adjustment in F29;
            // otherwise it adds it to F28. For example, F28=1000 and F29=-200 give 800, or -200
            // with the switch.
            h6.get_Range("F30").FormulaLocal = "=SI(E29=\"SOLO AJUSTE\",F29,F28+F29)";

            //FORMATO
            h6.get_Range("B2,A29,A30,E29").Font.Size = 8;
            h6.get_Range("A:A").ColumnWidth = 36;
            h6.get_Range("C:M").ColumnWidth = 14;
            h6.get_Range("B:B").ColumnWidth = 6;
            h6.get_Range("A1").Interior.Color = Excel.XlRgbColor.rgbBlack;
            h6.get_Range("A1").Font.Color = Excel.XlRgbColor.rgbWhite;
            h6.get_Range("E3").Interior.Color = Excel.XlRgbColor.rgbGray;
            h6.get_Range("E3").Font.Color = Excel.XlRgbColor.rgbWhite;
            h6.get_Range("A4:F4,A16:F16,A25:D25,A31").Interior.Color = Excel.XlRgbColor.rgbLightSteelBlue;
            h6.get_Range("C14:F14,C24,E24,C29,C30").Interior.Color = Excel.XlRgbColor.rgbBeige;
            h6.get_Range("D15,D17:D24,F15,F17:F24").Interior.Color = Excel.XlRgbColor.rgbDarkGray;
            h6.get_Range("B27,F29").Interior.Color = Excel.XlRgbColor.rgbLightGreen;

            // Each merged area keeps only its top-left cell's value, so labels written to D25
            // through D30 and A31 stay visible across the merge.
            h6.get_Range("A1:F1,C2:F2,D25:F25,D26:E26,D27:E27,D28:E28,D30:E30,A31:F31").MergeCells = true;

            h6.get_Range("A1,C3,E3,A4:F4,A16,B:B,D25,A2,A30,E29").HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            h6.get_Range("E29,B2").VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
            h6.get_Range("A2:A3,A5:A15,A17:A24,A29,A30").HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

            // The listed areas overlap, but the border style is set once over their union, giving
            // every cell a dotted hairline edge.
            Excel.Range Rango = h6.get_Range("A1:F30,D26:F30,A26:B27,A31");
            Excel.Borders Boderes = Rango.Borders;
            Boderes.LineStyle = XlLineStyle.xlDot;
            Boderes.Weight = Excel.XlBorderWeight.xlHairline;

            // FormulaHidden, like Locked below, takes effect only once the sheet is protected;
            // until then these formulas stay visible and editable.
            h6.get_Range("A2,A3,B3,C5:F24,B26,F26:F28,F30,C29:C30").FormulaHidden = true;
            // B27 and F29, shaded green above, stay editable together with column G, H3 and E29 so
            // the user can type in the prior-year quotient, the adjustment and the "SOLO AJUSTE"
            // switch.
            h6.get_Range("G1:G31,H3,B27,F29,E29").Locked = false;

        }


    }
}
