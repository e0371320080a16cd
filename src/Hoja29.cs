/*
 * Hosts the Hoja29 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(27)]
    public sealed class Hoja29 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja29(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja29", "Hoja29")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja29 gets this sheet only
            // once its base setup has run.
            Globals.Hoja29 = this;
        }
    }
}
