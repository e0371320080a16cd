/*
 * Hosts the Hoja19 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(21)]
    public sealed class Hoja19 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja19(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja19", "Hoja19")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja19 refers to this sheet once it
            // is initialized.
            Globals.Hoja19 = this;
        }
    }
}
