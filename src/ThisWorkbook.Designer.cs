namespace RENRALIN
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    public sealed partial class ThisWorkbook : global::Microsoft.Office.Tools.Excel.WorkbookBase
    {
        public ThisWorkbook(global::Microsoft.Office.Tools.Excel.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "ThisWorkbook", "ThisWorkbook")
        {
            Globals.Factory = factory;
        }

        protected override void Initialize()
        {
            base.Initialize();
            Globals.ThisWorkbook = this;
        }

        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        protected override global::Microsoft.Office.Tools.Ribbon.IRibbonExtension[] CreateRibbonObjects()
        {
            return new global::Microsoft.Office.Tools.Ribbon.IRibbonExtension[] { Globals.Ribbons.Ribbon1 };
        }
    }

    internal sealed partial class Globals
    {
        private static ThisWorkbook _ThisWorkbook;
        private static Hoja1 _Hoja1;
        private static Hoja2 _Hoja2;
        private static Hoja3 _Hoja3;
        private static Hoja4 _Hoja4;
        private static Hoja5 _Hoja5;
        private static Hoja6 _Hoja6;
        private static Hoja7 _Hoja7;
        private static Hoja8 _Hoja8;
        private static Hoja9 _Hoja9;
        private static Hoja10 _Hoja10;
        private static Hoja11 _Hoja11;
        private static Hoja12 _Hoja12;
        private static Hoja13 _Hoja13;
        private static Hoja14 _Hoja14;
        private static Hoja15 _Hoja15;
        private static Hoja16 _Hoja16;
        private static Hoja17 _Hoja17;
        private static Hoja18 _Hoja18;
        private static Hoja19 _Hoja19;
        private static Hoja20 _Hoja20;
        private static Hoja21 _Hoja21;
        private static Hoja22 _Hoja22;
        private static Hoja23 _Hoja23;
        private static Hoja24 _Hoja24;
        private static Hoja25 _Hoja25;
        private static Hoja26 _Hoja26;
        private static Hoja27 _Hoja27;
        private static Hoja28 _Hoja28;
        private static Hoja29 _Hoja29;
        private static Hoja30 _Hoja30;
    }

    internal sealed partial class ThisRibbonCollection : global::Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal ThisRibbonCollection(global::Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory)
        {
        }
    }
}
