/*
 * Hosts the Hoja30 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(28)]
    public sealed class Hoja30 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja30(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja30", "Hoja30")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja30 gets this sheet only
            // once its base setup has run.
            Globals.Hoja30 = this;
        }
    }
}
