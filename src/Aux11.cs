/*
 * Holds the row count and the INICIO and RENTAS worksheets, looked up by name once at
 * construction, which CargaRentas writes to.
 */
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace RENRALIN
{
    partial class Aux11
    {
        private int nReg1;
        private readonly Excel.Worksheet h1;
        private readonly Excel.Worksheet h11;

        public Aux11()
        {
            nReg1 = Variables.CFDI.TopeCFDI;
            h1 = Globals.ThisWorkbook.Application.Sheets["INICIO"];
            h11 = Globals.ThisWorkbook.Application.Sheets["RENTAS"];
        }
    }
}
