/*
 * Hosts the Hoja3 worksheet as a WorksheetBase item and registers the instance in Globals when the
 * host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(3)]
    public sealed class Hoja3 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja3(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja3", "Hoja3")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja3 refers to this sheet once it
            // is initialized.
            Globals.Hoja3 = this;
        }
    }
}
