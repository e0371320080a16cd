/*
 * Builds a payroll summary sheet on worksheet h26 by writing labels, concept codes, Spanish-locale
 * formulas, number formats, colours, merges, borders and protection flags. CargaNOMINAS only
 * writes to h26, which must be assigned before it runs. It reads no data of its own, and the
 * linked cells pull their values from the INICIO sheet. The cells it leaves unlocked (G1:G31, H3,
 * B27, E29 and F29) are where values are entered once the sheet is protected.
 */
using System;
using Microsoft.Office.Interop.Excel;



namespace RENRALIN
{
    internal partial class Aux26
    {
        Worksheet h1, h4, h5, h26;
        int tReg;


        /// <summary>
        /// Each call rewrites the same fixed cell addresses, so running it twice gives the same
        /// layout. If h26 is null, the first Range access throws before anything is written.
        /// </summary>
        public void CargaNOMINAS()
        {
            //=====subtotales
            //formato NUMERO a rangos
            h26.Range["C5:F24,C29:C30,F27:F30,J3:M3,J5:M200"].NumberFormat = "#,##0";
            // Without the text format set first, Excel would turn "001" into the number 1 and the
            // leading zeros would be lost.
            h26.Range["B5:B25"].NumberFormat = "@";
            // The "##%" format multiplies the shown value by 100, so 0.53 appears as 53%.
            h26.Range["F26"].NumberFormat = "##%";
            h26.Range["B26:B27"].NumberFormat = "#.0000";

            h26.Range["A1"].Value2 = "RESUMEN DE NOMINAS POR CONCEPTOS";
            // FormulaLocal reads the formula in the Excel user-interface language. So these
            // formulas, and the SI and SI.ERROR calls below, expect a Spanish-language Excel.
            h26.Range["A2"].FormulaLocal = "=INICIO!B2";
            h26.Range["A3"].FormulaLocal = "=INICIO!C3";
            h26.Range["B2"].Value2   = "# COMP";
            h26.Range["A4"].Value2 = "PERCEPCIONES:";
            h26.Range["B4"].Value2 = "CLAVE";
            h26.Range["C4"].Value2 = "GRAVADAS";
            h26.Range["D4"].Value2 = "EXENTAS";
            h26.Range["E4"].Value2 = "GRAVADAS";
            h26.Range["F4"].Value2 = "EXENTAS";
            h26.Range["E3"].Value2 = "ACUMULADOS";

            h26.Range["A5"].Value2 = "Sueldos,Salarios,Rayas ";
            h26.Range["B5"].Value2 = "001";
            h26.Range["A6"].Value2 = "Gratificacion Anual (Aguinaldo)";
            h26.Range["B6"].Value2 = "002";
            h26.Range["A7"].Value2 = "PTU";
            h26.Range["B7"].Value2 = "003";
            h26.Range["A8"].Value2 = "Prima Vacacional";
            h26.Range["B8"].Value2 = "021";
            h26.Range["A9"].Value2 = "Separacion";
            h26.Range["B9"].Value2 = "023";
            h26.Range["A10"].Value2 = "Comisiones";
            h26.Range["B10"].Value2 = "028";
            h26.Range["A11"].Value2 = "Vales de Despensa";
            h26.Range["B11"].Value2 = "029";
            h26.Range["A12"].Value2 = "Ingresos Asimilables a Salarios";
            h26.Range["B12"].Value2 = "046";
            h26.Range["A13"].Value2 = "Demas Percepciones";
            h26.Range["B13"].FormulaLocal = "-";
            h26.Range["A14"].Value2 = "Total Percepciones";
            // The leading apostrophe stores the lone "=" marker as text, here and in B24.
            h26.Range["B14"].Value2 = "'=";
            h26.Range["A15"].Value2 = "Subsidio Aplicado";
            h26.Range["B15"].Value2 = "-";

            h26.Range["A16"].Value2 = "DEDUCCIONES:";
            h26.Range["B16"].Value2 = "CLAVE";
            h26.Range["A17"].Value2 = "IMSS";
            h26.Range["B17"].Value2 = "001";
            h26.Range["A18"].Value2 = "ISR";
            h26.Range["B18"].Value2 = "002";
            h26.Range["A19"].Value2 = "Prestamos y Ahorro";
            h26.Range["B19"].Value2 = "004";
            h26.Range["A20"].Value2 = "Pago de casa INFONAVIT";
            h26.Range["B20"].Value2 = "010";
            h26.Range["A21"].Value2 = "Pago INFONACOT";
            h26.Range["B21"].Value2 = "011";
            h26.Range["A22"].Value2 = "Pago Credito de INFONAVIT";
            h26.Range["B22"].Value2 = "009";
            h26.Range["A23"].Value2 = "Demas Deducciones";
            h26.Range["B23"].Value2 = "-";
            h26.Range["A24"].Value2 = "Total Deducciones";
            h26.Range["B24"].Value2 = "'=";

            h26.Range["D25"].Value2 = "CALCULO DE DEDUCIBILIDAD ANUAL ISR";
            h26.Range["A26"].Value2 = "COCIENTE DEL EJERCICIO ACT";
            // The quotient is the exempt accumulated total divided by the taxed accumulated total,
            // and it falls back to 0 on any error. For example, F14=470 and E14=1000 give 0.47,
            // shown as 0.4700, while E14=0 gives 0 instead of a division error.
            h26.Range["B26"].FormulaLocal = "=SI.ERROR(F14/E14,0)";
            h26.Range["D26"].Value2 = "Porcentaje de Deducibilidad (53/47)";
            h26.Range["A27"].Value2 = "COCIENTE DEL EJERCICIO ANT";
            h26.Range["D27"].Value2 = "Monto Deducible";

            h26.Range["D28"].Value2 = "Monto NO Deducible Calculado";

            h26.Range["A29"].Value2 = "PERCEPCIONES DE RECIBOS DE NOMINA CANCELADOS";
            h26.Range["D29"].Value2 = "Ajuste para Declaracion";

            h26.Range["A30"].Value2 = "DEDUCCIONES  DE RECIBOS DE NOMINA CANCELADOS";
            h26.Range["D30"].Value2 = "Monto NO Deducible Declarado";
            // E29 acts as a switch. With F28=500 and F29=-50, F30 is 450 normally, but only -50
            // when E29 holds exactly "SOLO AJUSTE".
            h26.Range["F30"].FormulaLocal = "=SI(E29=\"SOLO AJUSTE\",F29,F28+F29)";




            //fueentes
            h26.Range["B2,A29,A30,E29"].Font.Size = 8;

            //=============== anchos de columna
            h26.Range["A:A"].ColumnWidth = 36;
            // Setting column B to width 6 after C:M leaves each column with only one width rule,
            // so the order of these three lines does not matter.
            h26.Range["C:M"].ColumnWidth = 14;
            h26.Range["B:B"].ColumnWidth = 6;
            //=========interiores color
            h26.Range["A1"].Interior.Color=Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlack;
            h26.Range["A1"].Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbWhite;
            h26.Range["E3"].Interior.Color=Microsoft.Office.Interop.Excel.XlRgbColor.rgbGray;
            h26.Range["E3"].Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbWhite;
            //interior encabezados secciones
            h26.Range["A4:F4,A16:F16,A25:D25,A31"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightSteelBlue;
            //celdas totales color interior ========================
            h26.Range["C14:F14,C24,E24,C29,C30"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbBeige;
            //celdas sin celda color interior ========================
            h26.Range["D15,D17:D24,F15,F17:F24"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbDarkGray;
            //celdas de importes color interior ========================
            h26.Range["B27,F29"].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGreen;


            //combinados
            h26.Range["A1:F1,C2:F2,D25:F25,D26:E26,D27:E27,D28:E28,D30:E30,A31:F31"].MergeCells = true;
            //ALINEACION CETNRO
            h26.Range["A1,C3,E3,A4:F4,A16,B:B,D25,A2,A30,E29"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            //ALINEACION CETNRO VERTICAL
            h26.Range["E29,B2"].VerticalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            //ALINEACION IZQURDA
            h26.Range["A2:A3,A5:A15,A17:A24,A29,A30"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            // BORDES
            Microsoft.Office.Interop.Excel.Range r = h26.Range["A1:F30,D26:F30,A26:B27,A31"];
            // A single Borders object for the whole union range sets every edge, including the
            // inside lines, to a dotted hairline.
            Microsoft.Office.Interop.Excel.Borders brd = r.Borders;
            brd.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDot;
            brd.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline;
            //ocultar las claves para localizacion 
            h26.Range["A2,A3,B3,C5:F24,B26,F26:F28,F30,C29:C30"].FormulaHidden = true;
            // Unlocked cells stay editable under protection: B27 (previous year quotient), F29
            // (adjustment), E29 (the "SOLO AJUSTE" switch), H3 and column G are the user inputs.
            h26.Range["G1:G31,H3,B27,F29,E29"].Locked = false;

        }

    }
}
