/*
 * Hosts the Hoja7 worksheet as a WorksheetBase item and registers the instance in Globals when the
 * host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(8)]
    public sealed class Hoja7 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja7(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja7", "Hoja7")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja7 gets this sheet only
            // once its base setup has run.
            Globals.Hoja7 = this;
        }
    }
}
