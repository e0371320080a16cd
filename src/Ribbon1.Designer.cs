namespace RENRALIN
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl3 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl4 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl5 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl6 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl7 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl8 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl9 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl10 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl11 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl12 = this.Factory.CreateRibbonDropDownItem();
            this.tab1 = this.Factory.CreateRibbonTab();
            this.groupHojas = this.Factory.CreateRibbonGroup();
            this.buttonCFDIE = this.Factory.CreateRibbonButton();
            this.buttonCFDIR = this.Factory.CreateRibbonButton();
            this.buttonCFDIC = this.Factory.CreateRibbonButton();
            this.buttonCFDIN = this.Factory.CreateRibbonButton();
            this.buttonCFDIP = this.Factory.CreateRibbonButton();
            this.buttonNOMINAS = this.Factory.CreateRibbonButton();
            this.buttonRESICO = this.Factory.CreateRibbonButton();
            this.buttonRIF = this.Factory.CreateRibbonButton();
            this.buttonEMPYPROF = this.Factory.CreateRibbonButton();
            this.buttonRENTAS = this.Factory.CreateRibbonButton();
            this.buttonT1 = this.Factory.CreateRibbonButton();
            this.buttonT2 = this.Factory.CreateRibbonButton();
            this.buttonT3 = this.Factory.CreateRibbonButton();
            this.buttonT4 = this.Factory.CreateRibbonButton();
            this.buttonT5 = this.Factory.CreateRibbonButton();
            this.buttonACUMULADOS = this.Factory.CreateRibbonButton();
            this.buttonENAJENACION = this.Factory.CreateRibbonButton();
            this.buttonINTERESES = this.Factory.CreateRibbonButton();
            this.buttonDYP = this.Factory.CreateRibbonButton();
            this.buttonINPC = this.Factory.CreateRibbonButton();
            this.buttonINVERSIONES = this.Factory.CreateRibbonButton();
            this.buttonTIPOAF = this.Factory.CreateRibbonButton();
            this.buttonTOPEAF = this.Factory.CreateRibbonButton();
            this.groupCFDI = this.Factory.CreateRibbonGroup();
            this.buttonExpedidos = this.Factory.CreateRibbonButton();
            this.buttonRecibidos = this.Factory.CreateRibbonButton();
            this.buttonCancelados = this.Factory.CreateRibbonButton();
            this.buttonNomina = this.Factory.CreateRibbonButton();
            this.groupMensual = this.Factory.CreateRibbonGroup();
            this.dropDownMes = this.Factory.CreateRibbonDropDown();
            this.buttonCalculaNOMINAS = this.Factory.CreateRibbonButton();
            this.buttonCalculaRESICO = this.Factory.CreateRibbonButton();
            this.buttonCalculaEMPYPROF = this.Factory.CreateRibbonButton();
            this.buttonDIOT = this.Factory.CreateRibbonButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.groupHojas);
            this.tab1.Groups.Add(this.groupCFDI);
            this.tab1.Groups.Add(this.groupMensual);
            this.tab1.Label = "RENRALIN";
            this.tab1.Name = "tab1";
            // 
            // groupHojas
            // 
            this.groupHojas.Items.Add(this.buttonCFDIE);
            this.groupHojas.Items.Add(this.buttonCFDIR);
            this.groupHojas.Items.Add(this.buttonCFDIC);
            this.groupHojas.Items.Add(this.buttonCFDIN);
            this.groupHojas.Items.Add(this.buttonCFDIP);
            this.groupHojas.Items.Add(this.buttonNOMINAS);
            this.groupHojas.Items.Add(this.buttonRESICO);
            this.groupHojas.Items.Add(this.buttonRIF);
            this.groupHojas.Items.Add(this.buttonEMPYPROF);
            this.groupHojas.Items.Add(this.buttonRENTAS);
            this.groupHojas.Items.Add(this.buttonT1);
            this.groupHojas.Items.Add(this.buttonT2);
            this.groupHojas.Items.Add(this.buttonT3);
            this.groupHojas.Items.Add(this.buttonT4);
            this.groupHojas.Items.Add(this.buttonT5);
            this.groupHojas.Items.Add(this.buttonACUMULADOS);
            this.groupHojas.Items.Add(this.buttonENAJENACION);
            this.groupHojas.Items.Add(this.buttonINTERESES);
            this.groupHojas.Items.Add(this.buttonDYP);
            this.groupHojas.Items.Add(this.buttonINPC);
            this.groupHojas.Items.Add(this.buttonINVERSIONES);
            this.groupHojas.Items.Add(this.buttonTIPOAF);
            this.groupHojas.Items.Add(this.buttonTOPEAF);
            this.groupHojas.Label = "Hojas";
            this.groupHojas.Name = "groupHojas";
            // 
            // buttonCFDIE
            // 
            this.buttonCFDIE.Label = "CFDIE";
            this.buttonCFDIE.Name = "buttonCFDIE";
            this.buttonCFDIE.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonCFDIE_Click);
            // 
            // buttonCFDIR
            // 
            this.buttonCFDIR.Label = "CFDIR";
            this.buttonCFDIR.Name = "buttonCFDIR";
            this.buttonCFDIR.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonCFDIR_Click);
            // 
            // buttonCFDIC
            // 
            this.buttonCFDIC.Label = "CFDIC";
            this.buttonCFDIC.Name = "buttonCFDIC";
            this.buttonCFDIC.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonCFDIC_Click);
            // 
            // buttonCFDIN
            // 
            this.buttonCFDIN.Label = "CFDIN";
            this.buttonCFDIN.Name = "buttonCFDIN";
            this.buttonCFDIN.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonCFDIN_Click);
            // 
            // buttonCFDIP
            // 
            this.buttonCFDIP.Label = "CFDIP";
            this.buttonCFDIP.Name = "buttonCFDIP";
            this.buttonCFDIP.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonCFDIP_Click);
            // 
            // buttonNOMINAS
            // 
            this.buttonNOMINAS.Label = "NOMINAS";
            this.buttonNOMINAS.Name = "buttonNOMINAS";
            this.buttonNOMINAS.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonNOMINAS_Click);
            // 
            // buttonRESICO
            // 
            this.buttonRESICO.Label = "RESICO";
            this.buttonRESICO.Name = "buttonRESICO";
            this.buttonRESICO.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonRESICO_Click);
            // 
            // buttonRIF
            // 
            this.buttonRIF.Label = "RIF";
            this.buttonRIF.Name = "buttonRIF";
            this.buttonRIF.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonRIF_Click);
            // 
            // buttonEMPYPROF
            // 
            this.buttonEMPYPROF.Label = "EMPYPROF";
            this.buttonEMPYPROF.Name = "buttonEMPYPROF";
            this.buttonEMPYPROF.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonEMPYPROF_Click);
            // 
            // buttonRENTAS
            // 
            this.buttonRENTAS.Label = "RENTAS";
            this.buttonRENTAS.Name = "buttonRENTAS";
            this.buttonRENTAS.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonRENTAS_Click);
            // 
            // buttonT1
            // 
            this.buttonT1.Label = "T1";
            this.buttonT1.Name = "buttonT1";
            this.buttonT1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonT1_Click);
            // 
            // buttonT2
            // 
            this.buttonT2.Label = "T2";
            this.buttonT2.Name = "buttonT2";
            this.buttonT2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonT2_Click);
            // 
            // buttonT3
            // 
            this.buttonT3.Label = "T3";
            this.buttonT3.Name = "buttonT3";
            this.buttonT3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonT3_Click);
            // 
            // buttonT4
            // 
            this.buttonT4.Label = "T4";
            this.buttonT4.Name = "buttonT4";
            this.buttonT4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonT4_Click);
            // 
            // buttonT5
            // 
            this.buttonT5.Label = "T5";
            this.buttonT5.Name = "buttonT5";
            this.buttonT5.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonT5_Click);
            // 
            // buttonACUMULADOS
            // 
            this.buttonACUMULADOS.Label = "ACUMULADOS";
            this.buttonACUMULADOS.Name = "buttonACUMULADOS";
            this.buttonACUMULADOS.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonACUMULADOS_Click);
            // 
            // buttonENAJENACION
            // 
            this.buttonENAJENACION.Label = "ENAJENACION";
            this.buttonENAJENACION.Name = "buttonENAJENACION";
            this.buttonENAJENACION.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonENAJENACION_Click);
            // 
            // buttonINTERESES
            // 
            this.buttonINTERESES.Label = "INTERESES";
            this.buttonINTERESES.Name = "buttonINTERESES";
            this.buttonINTERESES.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonINTERESES_Click);
            // 
            // buttonDYP
            // 
            this.buttonDYP.Label = "DYP";
            this.buttonDYP.Name = "buttonDYP";
            this.buttonDYP.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonDYP_Click);
            // 
            // buttonINPC
            // 
            this.buttonINPC.Label = "INPC";
            this.buttonINPC.Name = "buttonINPC";
            this.buttonINPC.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonINPC_Click);
            // 
            // buttonINVERSIONES
            // 
            this.buttonINVERSIONES.Label = "INVERSIONES";
            this.buttonINVERSIONES.Name = "buttonINVERSIONES";
            this.buttonINVERSIONES.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonINVERSIONES_Click);
            // 
            // buttonTIPOAF
            // 
            this.buttonTIPOAF.Label = "TIPOAF";
            this.buttonTIPOAF.Name = "buttonTIPOAF";
            this.buttonTIPOAF.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonTIPOAF_Click);
            // 
            // buttonTOPEAF
            // 
            this.buttonTOPEAF.Label = "TOPEAF";
            this.buttonTOPEAF.Name = "buttonTOPEAF";
            this.buttonTOPEAF.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonTOPEAF_Click);
            // 
            // groupCFDI
            // 
            this.groupCFDI.Items.Add(this.buttonExpedidos);
            this.groupCFDI.Items.Add(this.buttonRecibidos);
            this.groupCFDI.Items.Add(this.buttonCancelados);
            this.groupCFDI.Items.Add(this.buttonNomina);
            this.groupCFDI.Label = "CFDI";
            this.groupCFDI.Name = "groupCFDI";
            // 
            // buttonExpedidos
            // 
            this.buttonExpedidos.Label = "Expedidos";
            this.buttonExpedidos.Name = "buttonExpedidos";
            this.buttonExpedidos.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonExpedidos_Click);
            // 
            // buttonRecibidos
            // 
            this.buttonRecibidos.Label = "Recibidos";
            this.buttonRecibidos.Name = "buttonRecibidos";
            this.buttonRecibidos.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonRecibidos_Click);
            // 
            // buttonCancelados
            // 
            this.buttonCancelados.Label = "Cancelados";
            this.buttonCancelados.Name = "buttonCancelados";
            this.buttonCancelados.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonCancelados_Click);
            // 
            // buttonNomina
            // 
            this.buttonNomina.Label = "Nomina";
            this.buttonNomina.Name = "buttonNomina";
            this.buttonNomina.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonNomina_Click);
            // 
            // groupMensual
            // 
            this.groupMensual.Items.Add(this.dropDownMes);
            this.groupMensual.Items.Add(this.buttonCalculaNOMINAS);
            this.groupMensual.Items.Add(this.buttonCalculaRESICO);
            this.groupMensual.Items.Add(this.buttonCalculaEMPYPROF);
            this.groupMensual.Items.Add(this.buttonDIOT);
            this.groupMensual.Label = "Mensual";
            this.groupMensual.Name = "groupMensual";
            // 
            // dropDownMes
            // 
            ribbonDropDownItemImpl1.Label = "ENE";
            ribbonDropDownItemImpl2.Label = "FEB";
            ribbonDropDownItemImpl3.Label = "MAR";
            ribbonDropDownItemImpl4.Label = "ABR";
            ribbonDropDownItemImpl5.Label = "MAY";
            ribbonDropDownItemImpl6.Label = "JUN";
            ribbonDropDownItemImpl7.Label = "JUL";
            ribbonDropDownItemImpl8.Label = "AGO";
            ribbonDropDownItemImpl9.Label = "SEP";
            ribbonDropDownItemImpl10.Label = "OCT";
            ribbonDropDownItemImpl11.Label = "NOV";
            ribbonDropDownItemImpl12.Label = "DIC";
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl1);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl2);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl3);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl4);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl5);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl6);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl7);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl8);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl9);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl10);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl11);
            this.dropDownMes.Items.Add(ribbonDropDownItemImpl12);
            this.dropDownMes.Label = "Mes";
            this.dropDownMes.Name = "dropDownMes";
            // 
            // buttonCalculaNOMINAS
            // 
            this.buttonCalculaNOMINAS.Label = "Calcular NOMINAS";
            this.buttonCalculaNOMINAS.Name = "buttonCalculaNOMINAS";
            this.buttonCalculaNOMINAS.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonCalculaNOMINAS_Click);
            // 
            // buttonCalculaRESICO
            // 
            this.buttonCalculaRESICO.Label = "Calcular RESICO";
            this.buttonCalculaRESICO.Name = "buttonCalculaRESICO";
            this.buttonCalculaRESICO.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonCalculaRESICO_Click);
            // 
            // buttonCalculaEMPYPROF
            // 
            this.buttonCalculaEMPYPROF.Label = "Calcular EMPYPROF";
            this.buttonCalculaEMPYPROF.Name = "buttonCalculaEMPYPROF";
            this.buttonCalculaEMPYPROF.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonCalculaEMPYPROF_Click);
            // 
            // buttonDIOT
            // 
            this.buttonDIOT.Label = "DIOT";
            this.buttonDIOT.Name = "buttonDIOT";
            this.buttonDIOT.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonDIOT_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupHojas;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonCFDIE;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonCFDIR;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonCFDIC;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonCFDIN;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonCFDIP;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonNOMINAS;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonRESICO;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonRIF;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonEMPYPROF;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonRENTAS;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonT1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonT2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonT3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonT4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonT5;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonACUMULADOS;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonENAJENACION;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonINTERESES;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonDYP;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonINPC;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonINVERSIONES;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonTIPOAF;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonTOPEAF;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupCFDI;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonExpedidos;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonRecibidos;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonCancelados;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonNomina;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupMensual;
        internal Microsoft.Office.Tools.Ribbon.RibbonDropDown dropDownMes;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonCalculaNOMINAS;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonCalculaRESICO;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonCalculaEMPYPROF;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonDIOT;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }

    partial class ThisRibbonCollection
    {
        internal Ribbon1 Ribbon1
        {
            get { return this.GetRibbon<Ribbon1>(); }
        }
    }
}
