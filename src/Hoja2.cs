/*
 * Hosts the Hoja2 worksheet as a WorksheetBase item and registers the instance in Globals when the
 * host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(2)]
    public sealed class Hoja2 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja2(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja2", "Hoja2")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja2 gets this sheet only
            // once its base setup has run.
            Globals.Hoja2 = this;
        }
    }
}
