/*
 * Hosts the Hoja11 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(12)]
    public sealed class Hoja11 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja11(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja11", "Hoja11")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja11 refers to this sheet once it
            // is initialized.
            Globals.Hoja11 = this;
        }
    }
}
