/*
 * Hosts the Hoja13 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(14)]
    public sealed class Hoja13 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja13(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja13", "Hoja13")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja13 refers to this sheet once it
            // is initialized.
            Globals.Hoja13 = this;
        }
    }
}
