/*
 * Renames the sheet found as T9 and shows an under-construction notice; it writes no cells or
 * formats.
 */
using Microsoft.Office.Tools.Ribbon;
using _Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    class Aux23
    {
         _Excel.Worksheet wsh = Globals.ThisWorkbook.Application.Sheets["T9"];

        public void CargaEnajenacion()
        {
            wsh.Name = "ENAJENACION DE BIENES";
            System.Windows.Forms.MessageBox.Show("PAGINA EN CONSTRUCCION", "AVISO DEL PROGRAMA");
        }
    }
}
