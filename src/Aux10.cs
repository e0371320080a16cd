/*
 * Builds the EMPYPROF worksheet as a monthly tax template with an income-tax block in rows 4–34
 * and a VAT block in rows 36–55, both with month columns C to N. It also adds a yearly lookup
 * table in columns Z to AH and a DIOT listing area in columns P to R. CargaEMPYPROF writes labels
 * and cross-sheet formulas first, then formats, merges, colours and freezes the sheet. Last it
 * sets which cells stay editable and which formulas are hidden. The border step is the only one
 * that uses the h10 field instead of the sheet fetched by name.
 */
namespace RENRALIN {
    using Microsoft.CSharp.RuntimeBinder;
    using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Excel = Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Core;
    using Microsoft.Office.Tools.Excel;
    using Microsoft.Office.Interop.Excel;
    
    
    internal partial class Aux10 {
        private readonly Excel.Worksheet h1;
        /// <summary>
        /// Its range B1:N55,P1:R205 gets the dotted hairline borders in CargaEMPYPROF; being
        /// readonly, it can be assigned only at declaration or in a constructor.
        /// </summary>
        private readonly Excel.Worksheet h10;
        private int nReg1;
        
        /// <summary>
        /// Works through one sheet handle in a fixed order: text, formulas, formats, merges,
        /// colours, panes, then protection flags.
        /// </summary>
        public void CargaEMPYPROF() {
            // Indexes the sheets collection by name, so a workbook without a sheet called EMPYPROF
            // makes this call fail before anything is written.
            Excel.Worksheet x = Globals.ThisWorkbook.Application.Sheets["EMPYPROF"];
            // Integer format with thousands separators covers both month grids, the DIOT totals
            // and rows, and the amount columns of the lookup table.
            x.Range["C5:N54,Q3,R3,Q5:R200,AB2:AD13,AF2:AH13"].NumberFormat = "#,##0";
            // Two decimals are kept only for the EX-% column, which holds rates rather than
            // amounts.
            x.Range["AE2:AE13"].NumberFormat = "##.00";
            x.Range["B1"].Value2 = "CALCULO DEL PAGO PROVISIONAL MENSUAL";
            // FormulaLocal reads the formula in the user's Excel language, so the header stays
            // linked to the INICIO sheet instead of being a copy.
            x.Range["B2"].FormulaLocal = "=INICIO!B2";
            x.Range["D2"].Value2 = "REGIMEN:";
            x.Range["E2"].Value2 = "ACTIVIDADES EMPRESARIALES Y PROFESIONALES";
            x.Range["B3"].FormulaLocal = "=INICIO!C3";
            x.Range["L57"].FormulaLocal = "=INICIO!A6";
            x.Range["B4"].Value2 = "IMPUESTO SOBRE LA RENTA";
            // Twelve month headers in C4:N4 fix the column-per-month layout that the formats and
            // colour ranges below assume.
            x.Range["C4"].Value2 = "ENE";
            x.Range["D4"].Value2 = "FEB";
            x.Range["E4"].Value2 = "MAR";
            x.Range["F4"].Value2 = "ABR";
            x.Range["G4"].Value2 = "MAY";
            x.Range["H4"].Value2 = "JUN";
            x.Range["I4"].Value2 = "JUL";
            x.Range["J4"].Value2 = "AGO";
            x.Range["K4"].Value2 = "SEP";
            x.Range["L4"].Value2 = "OCT";
            x.Range["M4"].Value2 = "NOV";
            x.Range["N4"].Value2 = "DIC";
            x.Range["B5"].Value2 = "INGRESOS POR:";
            x.Range["B6"].Value2 = "CFDIE COBRADOS";
            x.Range["B7"].Value2 = "CFDIE CANCELADOS";
            x.Range["B8"].Value2 = "GANANCIA CAMBIARIA (+)";
            x.Range["B9"].Value2 = "INTERESES GANADOS (+)";
            x.Range["B10"].Value2 = "OTROS INGRESOS ACUMULABLES (+)";
            x.Range["B11"].Value2 = "OTROS INGRESOS NO ACUMULABLES O EXENTOS (-)";
            x.Range["B12"].Value2 = "SUMA INGRESOS ACUMULABLES MES";
            x.Range["B13"].Value2 = "SUMA INGRESOS ACUMULABLES PERIODO";
            x.Range["B14"].Value2 = "DEDUCCIONES POR:";
            x.Range["B15"].Value2 = "CFDIR INVERSIONES DE COMPRAS Y GASTOS";
            x.Range["B16"].Value2 = "DEDUCCION POR NOMINAS PAGADAS ";
            x.Range["B17"].Value2 = "DEDUCCION DE INVERSIONES";
            x.Range["B18"].Value2 = "ESTIMULOS DEDUCIBLES (+)";
            x.Range["B19"].Value2 = "PTU PAGADA (+)";
            x.Range["B20"].Value2 = "PERDIDAS FISCALES DE EJER ANT.(+)";
            x.Range["B21"].Value2 = "OTRAS DEDUCCIONES SIN CFDIR (+)";
            x.Range["B22"].Value2 = "CFDIR DE COMPRAS Y GASTOS ND (-)";
            x.Range["B23"].Value2 = "NOTAS DE CREDITO";
            x.Range["B24"].Value2 = "SUMA DEDUCCIONES MES";
            x.Range["B25"].Value2 = "SUMA DEDUCCIONES PERIODO";
            x.Range["B26"].Value2 = "BASE GRAVABLE PERIODO";
            x.Range["B27"].Value2 = "IMPUESTO CALCULADO";
            x.Range["B28"].Value2 = "ESTIMULOS ACREDITABLES ";
            x.Range["B29"].Value2 = "ISR RETENIDO MES";
            x.Range["B30"].Value2 = "ISR RETENIDO PERIODO";
            x.Range["B31"].Value2 = "IMPUESTO A CARGO PERIODO";
            x.Range["B32"].Value2 = "IMPUESTO DECLARADO MES";
            x.Range["B33"].Value2 = "IMPUESTO DECLARADO PERIODO";
            x.Range["B34"].Value2 = "DIFERENCIA ACUMULADA A CARGO (FAVOR) ";
            x.Range["B36"].Value2 = "IMPUESTO AL VALOR AGREGADO";
            // The VAT block repeats the same twelve month columns one section lower.
            x.Range["C36"].Value2 = "ENE";
            x.Range["D36"].Value2 = "FEB";
            x.Range["E36"].Value2 = "MAR";
            x.Range["F36"].Value2 = "ABR";
            x.Range["G36"].Value2 = "MAY";
            x.Range["H36"].Value2 = "JUN";
            x.Range["I36"].Value2 = "JUL";
            x.Range["J36"].Value2 = "AGO";
            x.Range["K36"].Value2 = "SEP";
            x.Range["L36"].Value2 = "OCT";
            x.Range["M36"].Value2 = "NOV";
            x.Range["N36"].Value2 = "DIC";
            x.Range["B37"].Value2 = "ACTIVIDADES COBRADAS";
            x.Range["B38"].Value2 = "ACTIVIDADES COBRADAS 16%";
            x.Range["B39"].Value2 = "ACTIVIDADES COBRADAS 8%";
            x.Range["B40"].Value2 = "ACTIVIDADES COBRADAS 0%";
            x.Range["B41"].Value2 = "ACTIVIDADES EXENTAS/NO OBJETO";
            x.Range["B42"].Value2 = "IVA TRASLADADO";
            x.Range["B43"].Value2 = "ACTIVIDADES PAGADAS";
            x.Range["B44"].Value2 = "ACTIVIDADES PAGADAS 16%";
            x.Range["B45"].Value2 = "ACTIVIDADES PAGADAS 8%";
            x.Range["B46"].Value2 = "ACTIVIDADES PAGADAS 0%";
            x.Range["B47"].Value2 = "ACTIVIDADES EXENTAS/NO OBJETO";
            x.Range["B48"].Value2 = "NO ACREDITABLE (ND)";
            x.Range["B49"].Value2 = "IVA ACREDITABLE";
            x.Range["B50"].Value2 = "IVA RETENIDO";
            x.Range["B51"].Value2 = "ACREDITAMIENTOS DE SALDOS A FAVOR";
            x.Range["B52"].Value2 = "IMPORTE A PAGAR (FAVOR)";
            x.Range["B53"].Value2 = "IMPUESTO DECLARADO MES";
            x.Range["B54"].Value2 = "DIFERENCIA A CARGO(FAVOR)";
            x.Range["B55"].Value2 = "DIFERENCIA ACUMULADA A CARGO(FAVOR)";
            x.Range["AA1"].Value2 = "MES";
            x.Range["AB1"].Value2 = "BASE GRAV";
            x.Range["AC1"].Value2 = "LIMITE-I";
            x.Range["AD1"].Value2 = "EX LIMITE-I";
            x.Range["AE1"].Value2 = "EX-%";
            x.Range["AF1"].Value2 = "MARGINAL";
            x.Range["AG1"].Value2 = "CUOTA";
            x.Range["AH1"].Value2 = "ISR-MES";
            // AA2:AA13 hold month numbers 1 to 12, one per row of the lookup table.
            x.Range["AA2"].Value2 = "1";
            x.Range["AA3"].Value2 = "2";
            x.Range["AA4"].Value2 = "3";
            x.Range["AA5"].Value2 = "4";
            x.Range["AA6"].Value2 = "5";
            x.Range["AA7"].Value2 = "6";
            x.Range["AA8"].Value2 = "7";
            x.Range["AA9"].Value2 = "8";
            x.Range["AA10"].Value2 = "9";
            x.Range["AA11"].Value2 = "10";
            x.Range["AA12"].Value2 = "11";
            x.Range["AA13"].Value2 = "12";
            // Five years in descending order; Z1 maps each to the number beside it in AA2:AA6.
            x.Range["Z2"].Value2 = "2026";
            x.Range["Z3"].Value2 = "2025";
            x.Range["Z4"].Value2 = "2024";
            x.Range["Z5"].Value2 = "2023";
            x.Range["Z6"].Value2 = "2022";
            // BUSCARX and ENTERO are the Spanish-locale XLOOKUP and INT. If INT(B3) is 2024, the
            // match is Z4, AA4 returns 3 and Z1 shows "T3!". A year not in the list hits the
            // fallback 0 and gives "T0!".
            x.Range["Z1"].FormulaLocal = "=\"T\"& BUSCARX(ENTERO(B3),Z2:Z6,AA2:AA6,0,0,1)&\"!\"";
            x.Range["P1"].Value2 = "DIOT DEL MES ->";
            x.Range["P3"].Value2 = "TOTALES ->";
            // The totals sum the DIOT area from row 5 down to row 500.
            x.Range["Q3"].FormulaLocal = "=SUMA(Q5:Q500)";
            x.Range["R3"].FormulaLocal = "=SUMA(R5:R500)";
            x.Range["P4"].Value2 = "RFC";
            x.Range["Q4"].Value2 = "BASE FISCAL";
            x.Range["R4"].Value2 = "IVA PAGADO";
            x.Range["B:B"].ColumnWidth = 40;
            x.Range["C:N,Q:R"].ColumnWidth = 12;
            x.Range["P:P"].ColumnWidth = 16;
            x.Range["E2"].Font.Size = 9;
            x.Range["B5,B14"].Font.Bold = true;
            // Borders go through h10 rather than x, so they land on whichever sheet h10 holds.
            Excel.Range rango = h10.Range["B1:N55,P1:R205"];
            Excel.Borders bordes = rango.Borders;
            bordes.LineStyle = Excel.XlLineStyle.xlDot;
            bordes.Weight = Excel.XlBorderWeight.xlHairline;
            // Merging joins the title bar, the subtitle cells, the spacer rows 35 and 56 and the
            // footer cell L57, which was linked to INICIO!A6 earlier.
            x.Range["B1:N1,P1:Q1,E2:H2,B35:N35,B56:N56,L57:N57"].MergeCells = true;
            x.Range["B1,D2,E2,P3,B4:N4,B36:N36,F2,P1,R1,P4:R4"].HorizontalAlignment = XlHAlign.xlHAlignCenter;
            x.Range["E2"].VerticalAlignment = Excel.XlHAlign.xlHAlignCenter;
            x.Range["C3,B2:B3,B9"].HorizontalAlignment = XlHAlign.xlHAlignLeft;
            x.Range["L57"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            // Black fill with white font marks the two title bars of the sheet and the DIOT area.
            x.Range["B1,P1"].Interior.Color = Excel.XlRgbColor.rgbBlack;
            x.Range["P1,B1"].Font.Color = Excel.XlRgbColor.rgbWhite;
            x.Range["B4:N4,P4:R4,B36:N36"].Interior.Color = Excel.XlRgbColor.rgbLightSlateGray;
            x.Range["B4:N4,P4:R4,B36:N36"].Font.Color = Excel.XlRgbColor.rgbWhite;
            x.Range["E2,B35:N35,B56:N56"].Interior.Color = Excel.XlRgbColor.rgbLightSteelBlue;
            // Gold marks the period-accumulated and result rows of both blocks, plus the DIOT
            // totals.
            x.Range["C13:N13,C25:N25,C27:N27,C31:N31,C34:N34,C42:N42,C49:N49,C55:N55,Q3:R3,R1"].Interior.Color = Excel.XlRgbColor.rgbGold;
            // Light green marks the manual-entry rows, and exactly these ranges are unlocked
            // below.
            x.Range["C8:N11,C18:N22,C28:N28,C48:N48,C51:N51"].Interior.Color = Excel.XlRgbColor.rgbLightGreen;
            // Light gray covers the labels of the entry rows and the declared-tax month cells in
            // rows 32 and 53.
            x.Range["B8:B11,B18:B22,B28,C32:N32,B48,B51,C53:N53"].Interior.Color = Excel.XlRgbColor.rgbLightGray;
            x.Range["C12:N12,C24:N24"].Interior.Color = Excel.XlRgbColor.rgbLightYellow;
            // FreezePanes acts on the active window, so a cell on this sheet is activated first.
            // SplitRow 4 keeps the title, subtitle and month headers visible while scrolling.
            x.Range["B1"].Activate();
            x.Application.ActiveWindow.SplitRow = 4;
            x.Application.ActiveWindow.FreezePanes = true;
            x.Range["B3"].Activate();
            // Unlocking takes effect only once the sheet is protected, and this method does not
            // protect it. After protection, these green cells would stay editable while the rest
            // locks.
            x.Range["C8:N11,C18:N22,C28:N28,C48:N48,C51:N51"].Locked = false;
            // FormulaHidden also needs sheet protection to hide formulas from the formula bar, and
            // it covers the computed rows of both blocks and the lookup table.
            x.Range["B2:B3,E2:I2,P5,C6:N7,C12:N17,C23:N27,B27,C29:N34,C37:N47,C49:N50,C52:N55,AB2:AH12"].FormulaHidden = true;
            x.Range["P5,Q3:R3,Q5:R250"].FormulaHidden = true;
        }
    }
}
