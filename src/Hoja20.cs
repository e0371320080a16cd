/*
 * Hosts the Hoja20 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(22)]
    public sealed class Hoja20 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja20(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja20", "Hoja20")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Set only after base setup completes, so Globals.Hoja20 refers to this sheet once it
            // is initialized.
            Globals.Hoja20 = this;
        }
    }
}
