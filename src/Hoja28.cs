/*
 * Hosts the Hoja28 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(26)]
    public sealed class Hoja28 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja28(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja28", "Hoja28")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja28 refers to this sheet once it
            // is initialized.
            Globals.Hoja28 = this;
        }
    }
}
