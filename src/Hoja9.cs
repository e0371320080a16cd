/*
 * Hosts the Hoja9 worksheet as a WorksheetBase item and registers the instance in Globals when the
 * host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(10)]
    public sealed class Hoja9 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja9(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja9", "Hoja9")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja9 gets this sheet only
            // once its base setup has run.
            Globals.Hoja9 = this;
        }
    }
}
