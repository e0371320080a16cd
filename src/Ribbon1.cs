/*
 * Each ribbon button routes its click to one worksheet and one helper. The handler first makes a
 * sheet from Globals the active one, then builds a new helper object and calls one of its methods,
 * so every run starts with that sheet active and a fresh helper instance. Four buttons pass the
 * ribbon's openFileDialog1 to an Aux_cfdi helper. Four other buttons go through Mes, which reads
 * the month drop-down and calls that month's method on the helper by reflection.
 */
using Microsoft.Office.Tools.Ribbon;

namespace RENRALIN
{
    public partial class Ribbon1
    {
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
        }

        private void buttonCFDIE_Click(object sender, RibbonControlEventArgs e)
        {
            // Hoja2, Hoja3, Hoja4 and Hoja5 are each activated by two buttons: one of the first
            // four Carga buttons and the matching Expedidos, Recibidos, Cancelados or Nomina
            // button. Both kinds of run therefore start on the same sheet.
            Globals.Hoja2.Activate();
            // The helper is created anew on each click, so nothing held in its instance fields
            // carries over from an earlier click.
            new Aux2().CargaCFDIE();
        }

        private void buttonCFDIR_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja3.Activate();
            new Aux3().CargaCFDIR();
        }

        private void buttonCFDIC_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja4.Activate();
            new Aux4().CargaCFDIC();
        }

        private void buttonCFDIN_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja5.Activate();
            new Aux5().CargaCFDIN();
        }

        private void buttonCFDIP_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja22.Activate();
            new Aux22().CargaCFDIP();
        }

        private void buttonNOMINAS_Click(object sender, RibbonControlEventArgs e)
        {
            // The same sheet and helper pairs Hoja26 with Aux26, Hoja8 with Aux8, and Hoja10 with
            // Aux10 also serve the buttons further down that call a month method through Mes
            // instead of a Carga method.
            Globals.Hoja26.Activate();
            new Aux26().CargaNOMINAS();
        }

        private void buttonRESICO_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja8.Activate();
            new Aux8().CargaRESICO();
        }

        private void buttonRIF_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja9.Activate();
            new Aux9().CargaRIF();
        }

        private void buttonEMPYPROF_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja10.Activate();
            new Aux10().CargaEMPYPROF();
        }

        private void buttonRENTAS_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja11.Activate();
            new Aux11().CargaRentas();
        }

        private void buttonT1_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja15.Activate();
            new Aux15().CargaT1();
        }

        private void buttonT2_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja16.Activate();
            new Aux16().CargaT2();
        }

        private void buttonT3_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja17.Activate();
            new Aux17().CargaT3();
        }

        private void buttonT4_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja18.Activate();
            new Aux18().CargaT4();
        }

        private void buttonT5_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja19.Activate();
            new Aux19().CargaT5();
        }

        private void buttonACUMULADOS_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja21.Activate();
            new Aux21().CargaBPC();
        }

        private void buttonENAJENACION_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja23.Activate();
            new Aux23().CargaEnajenacion();
        }

        private void buttonINTERESES_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja24.Activate();
            new Aux24().CargaINTERESES();
        }

        private void buttonDYP_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja25.Activate();
            new Aux25().CargaDYP();
        }

        private void buttonINPC_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja27.Activate();
            new Aux27().CargaINPC();
        }

        private void buttonINVERSIONES_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja28.Activate();
            new Aux28().CargaINVERSIONES();
        }

        private void buttonTIPOAF_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja29.Activate();
            new Aux29().CargaTIPOS();
        }

        private void buttonTOPEAF_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja30.Activate();
            new Aux30().CargaTOPES();
        }

        private void buttonExpedidos_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja2.Activate();
            // All four Aux_cfdi buttons pass the same openFileDialog1 object. Whatever the dialog
            // still holds from one call is there at the start of the next, unless the helper
            // resets it.
            new Aux_cfdi().Control_Expedidos(openFileDialog1);
        }

        private void buttonRecibidos_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja3.Activate();
            new Aux_cfdi().Control_Recibidos(openFileDialog1);
        }

        private void buttonCancelados_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja4.Activate();
            new Aux_cfdi().Control_Cancelados(openFileDialog1);
        }

        private void buttonNomina_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja5.Activate();
            new Aux_cfdi().Control_Nominas(openFileDialog1);
        }

        private void buttonCalculaNOMINAS_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja26.Activate();
            Mes(new Aux26(), "M");
        }

        private void buttonCalculaRESICO_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja8.Activate();
            Mes(new Aux8(), "M");
        }

        private void buttonCalculaEMPYPROF_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja10.Activate();
            Mes(new Aux10(), "M");
        }

        private void buttonDIOT_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.Hoja10.Activate();
            // This uses the same sheet and helper type as buttonCalculaEMPYPROF, and only the
            // prefix differs. With the twelfth month chosen, this runs DIOTM12 where that button
            // runs M12.
            Mes(new Aux10(), "DIOTM");
        }

        // Corre el método del mes que da la lista Mes: M1 … M12 o DIOTM1 … DIOTM12.
        private void Mes(object aux, string metodo)
        {
            // IndexOf gives the zero-based position of the chosen item, so the first entry yields
            // 1. For example, with the third entry chosen, n is 3 and the next line looks for M3
            // or DIOTM3. The method number depends only on the item's position, not its label, so
            // the drop-down items must stay in month order.
            var n = dropDownMes.Items.IndexOf(dropDownMes.SelectedItem) + 1;
            // GetMethod with only a name finds public methods alone and throws
            // AmbiguousMatchException when the name is overloaded. Invoke passes no arguments.
            // Each M or DIOTM method must therefore be public, not overloaded, and take no
            // parameters. The lookup uses aux's runtime type, so any helper object can be passed.
            aux.GetType().GetMethod(metodo + n).Invoke(aux, null);
        }
    }
}
