/*
 * Constructing an instance stores the CFDI record cap and the INICIO and RESICO worksheets in
 * fields.
 */
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    partial class Aux8
    {
      
        public Aux8()
        {
            tReg = Variables.CFDI.TopeCFDI;
            h1 = Globals.ThisWorkbook.Application.Sheets["INICIO"];
            h8 = Globals.ThisWorkbook.Application.Sheets["RESICO"];

        }
    }
}
