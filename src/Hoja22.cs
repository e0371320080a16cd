/*
 * Hosts the Hoja22 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(24)]
    public sealed class Hoja22 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja22(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja22", "Hoja22")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja22 refers to this sheet once it
            // is initialized.
            Globals.Hoja22 = this;
        }
    }
}
