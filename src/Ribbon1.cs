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
            Globals.Hoja2.Activate();
            new Aux2().CargaCFDIE();
        }
    }
}
