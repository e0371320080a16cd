/*
 * Hosts the Hoja12 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(13)]
    public sealed class Hoja12 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja12(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja12", "Hoja12")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja12 gets this sheet only
            // once its base setup has run.
            Globals.Hoja12 = this;
        }
    }
}
