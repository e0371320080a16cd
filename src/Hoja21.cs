/*
 * Hosts the Hoja21 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(23)]
    public sealed class Hoja21 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja21(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja21", "Hoja21")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja21 gets this sheet only
            // once its base setup has run.
            Globals.Hoja21 = this;
        }
    }
}
