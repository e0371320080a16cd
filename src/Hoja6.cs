/*
 * Hosts the Hoja6 worksheet as a WorksheetBase item and registers the instance in Globals when the
 * host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(6)]
    public sealed class Hoja6 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja6(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja6", "Hoja6")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja6 refers to this sheet once it
            // is initialized.
            Globals.Hoja6 = this;
        }
    }
}
