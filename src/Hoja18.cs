/*
 * Hosts the Hoja18 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(20)]
    public sealed class Hoja18 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja18(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja18", "Hoja18")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja18 gets this sheet only
            // once its base setup has run.
            Globals.Hoja18 = this;
        }
    }
}
