/*
 * Hosts the Hoja17 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(19)]
    public sealed class Hoja17 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja17(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja17", "Hoja17")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja17 refers to this sheet once it
            // is initialized.
            Globals.Hoja17 = this;
        }
    }
}
