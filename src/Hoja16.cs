/*
 * Hosts the Hoja16 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(17)]
    public sealed class Hoja16 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja16(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja16", "Hoja16")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja16 gets this sheet only
            // once its base setup has run.
            Globals.Hoja16 = this;
        }
    }
}
