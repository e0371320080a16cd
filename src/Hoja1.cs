/*
 * Hosts the Hoja1 worksheet as a WorksheetBase item and registers the instance in Globals when the
 * host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(1)]
    public sealed class Hoja1 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja1(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja1", "Hoja1")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja1 refers to this sheet once it
            // is initialized.
            Globals.Hoja1 = this;
        }
    }
}
