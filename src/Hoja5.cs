/*
 * Hosts the Hoja5 worksheet as a WorksheetBase item and registers the instance in Globals when the
 * host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(5)]
    public sealed class Hoja5 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja5(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja5", "Hoja5")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja5 gets this sheet only
            // once its base setup has run.
            Globals.Hoja5 = this;
        }
    }
}
