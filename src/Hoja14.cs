/*
 * Hosts the Hoja14 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(15)]
    public sealed class Hoja14 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja14(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja14", "Hoja14")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja14 gets this sheet only
            // once its base setup has run.
            Globals.Hoja14 = this;
        }
    }
}
