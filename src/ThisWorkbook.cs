/*
 * At workbook startup, this compares Variables.Vigencia.Hoy with Variables.Vigencia.Max. Only when
 * Hoy is later does it show a notice with Max as day/month/year and close the workbook without
 * saving changes; an equal value still opens normally. InternalStartup attaches this check to the
 * Startup event.
 */
using System;
using System.Windows.Forms;

namespace RENRALIN
{
    public partial class ThisWorkbook
    {
        private void ThisWorkbook_Startup(object sender, EventArgs e)
        {
            // Vencida la vigencia, el libro se cierra y ningún trabajo corre.
            if (Variables.Vigencia.Hoy > Variables.Vigencia.Max)
            {
                MessageBox.Show("LA VIGENCIA DEL PROGRAMA TERMINO EL " + Variables.Vigencia.Max.ToString("dd/MM/yyyy"), "AVISO DEL PROGRAMA");
                this.Close(false);
            }
        }

        private void ThisWorkbook_Shutdown(object sender, EventArgs e)
        {
        }

        #region VSTO Designer generated code

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisWorkbook_Startup);
            this.Shutdown += new System.EventHandler(ThisWorkbook_Shutdown);
        }

        #endregion
    }
}
