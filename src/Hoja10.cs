/*
 * Hosts the Hoja10 worksheet as a WorksheetBase item and registers the instance in Globals when
 * the host initializes it.
 */
namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(11)]
    public sealed class Hoja10 : global::Microsoft.Office.Tools.Excel.WorksheetBase
    {
        public Hoja10(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "Hoja10", "Hoja10")
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Assigned after base.Initialize, so code reading Globals.Hoja10 gets this sheet only
            // once its base setup has run.
            Globals.Hoja10 = this;
        }
    }
}
