/*
 * Hosts the Hoja4 worksheet as a WorksheetBase item and registers the instance in Globals when the
 * host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(4)]
    public sealed class Hoja4 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja4(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja4", "Hoja4")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja4 refers to this sheet once it
            // is initialized.
            Globals.Hoja4 = this;
        }
    }
}
