/*
 * Hosts the Hoja8 worksheet as a WorksheetBase item and registers the instance in Globals when the
 * host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(9)]
    public sealed class Hoja8 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja8(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja8", "Hoja8")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja8 refers to this sheet once it
            // is initialized.
            Globals.Hoja8 = this;
        }
    }
}
