/*
 * Writes the fixed labels of the T10 sheet for a monthly interest-income tax calculation. The
 * sheet gets a title, INICIO-linked cells, month headings ENE to DIC across C4:N4, and row labels
 * in column B.
 */
using System;
using Microsoft.Office.Tools.Ribbon;
using _Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    class Aux24
    {
        public void CargaINTERESES()
        {
            _Excel.Worksheet wsh = Globals.ThisWorkbook.Application.Sheets["T10"];

            //***************CALCULO DE LITERALES 
            wsh.Range["B1"].Value = "CALCULO DEL PAGO PROVISIONAL MENSUAL";

            // These cells hold formulas rather than copies, so they follow INICIO!B2, C3 and A6
            // whenever INICIO changes.
            wsh.Range["B2"].FormulaLocal = "=INICIO!B2";
            wsh.Range["D2"].Value = "REGIMEN:";
            wsh.Range["E2"].Value = "INGRESOS POR INTERESES";

            wsh.Range["B3"].FormulaLocal = "=INICIO!C3";
            wsh.Range["L57"].FormulaLocal = "=INICIO!A6";
            wsh.Range["B4"].Value = "IMPUESTO SOBRE LA RENTA";
            // Twelve month columns run from C (ENE) to N (DIC), one per month.
            wsh.Range["C4"].Value = "ENE";
            wsh.Range["D4"].Value = "FEB";
            wsh.Range["E4"].Value = "MAR";
            wsh.Range["F4"].Value = "ABR";
            wsh.Range["G4"].Value = "MAY";
            wsh.Range["H4"].Value = "JUN";
            wsh.Range["I4"].Value = "JUL";
            wsh.Range["J4"].Value = "AGO";
            wsh.Range["K4"].Value = "SEP";
            wsh.Range["L4"].Value = "OCT";
            wsh.Range["M4"].Value = "NOV";
            wsh.Range["N4"].Value = "DIC";

            wsh.Range["B5"].Value = "INGRESOS POR:";
            wsh.Range["B6"].Value = "CFDIE COBRADOS";
            wsh.Range["B7"].Value = "CFDIE CANCELADOS";
        }
    }
}
