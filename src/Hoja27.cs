/*
 * Hosts the Hoja27 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(25)]
    public sealed class Hoja27 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja27(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja27", "Hoja27")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja27 gets this sheet only
            // once its base setup has run.
            Globals.Hoja27 = this;
        }
    }
}
