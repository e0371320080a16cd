/*
 * Hosts the Hoja15 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(16)]
    public sealed class Hoja15 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja15(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja15", "Hoja15")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja15 refers to this sheet once it
            // is initialized.
            Globals.Hoja15 = this;
        }
    }
}
