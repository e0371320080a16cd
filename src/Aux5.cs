using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RENRALIN
{
    class Aux5
    {
        //Hoja que sirve de catálogo de CFDI de Nómina
        readonly Excel.Worksheet h5 = Globals.ThisWorkbook.Application.Sheets["CFDIN"];

        /// <summary>
        /// Formats the CFDIN sheet, then unlocks rows 2 through TopeCFDIN for data entry.
        /// </summary>
        public void CargaCFDIN()
        {
            int Tope = Variables.CFDI.TopeCFDIN; //Tope de renglones para CFDI de nómina
            
            //Formato de Columnas en Hoja CFDIN
            h5["E:E"].NumberFormat = "##"; //Columnas E formato para numero de mes
            // This format on AO is replaced by the text format two lines below, so AO ends up as
            // text.
            h5["AO:AO"].NumberFormat = "#.#"; //Columna AO formato decimal para numero de versión
            h5["J:AK"].NumberFormat = "#,###.00"; //Columnas J a AK con formato moneda
            // AO and AL are set to text after the number formats, and the later setting wins.
            h5["AO:AO,AL:AL,AP1"].NumberFormat = "@"; //Columnas AO y AL y celda AP1 con formato TEXTO
         
            //TITULOS
            h5["A1"].Value = "RUTA ARCHIVO";
            h5["B1"].Value = "FOLIO FISCAL";
            h5["C1"].Value = "LUGAR EXP";
            h5["D1"].Value = "FECHA EXP";
            h5["E1"].Value = "MES EXP";
            h5["F1"].Value = "FOLIO";
            h5["G1"].Value = "TCOMP";
            h5["H1"].Value = "RFC RECEPTOR";
            h5["I1"].Value = "NOMBRE RECEPTOR";
            h5["J1"].Value = "TPERCEPCIONES";
            h5["K1"].Value = "TPER-GRAVADAS";
            h5["L1"].Value = "TPER-EXENTAS";
            h5["M1"].Value = "P-001 G";
            h5["N1"].Value = "P-001 E";
            h5["O1"].Value = "P-002 G";
            h5["P1"].Value = "P-002 E";
            h5["Q1"].Value = "P-003 G";
            h5["R1"].Value = "P-003 E";
            h5["S1"].Value = "P-021 G";
            h5["T1"].Value = "P-021 E";
            h5["U1"].Value = "P-023 G";
            h5["V1"].Value = "P-023 E";
            h5["W1"].Value = "P-028 G";
            h5["X1"].Value = "P-028 E";
            h5["Y1"].Value = "P-029 G";
            h5["Z1"].Value = "P-029 E";
            h5["AA1"].Value = "P-046 G";
            h5["AB1"].Value = "P-046 E";
            h5["AC1"].Value = "TOTAL DEDS";
            h5["AD1"].Value = "D-ISR";
            h5["AE1"].Value = "D-IMSS";
            h5["AF1"].Value = "D-F AHORRO";
            h5["AG1"].Value = "D-CASA INFONA";
            h5["AH1"].Value = "D-INFONACOT";
            h5["AI1"].Value = "D-PRES INF";
            h5["AJ1"].Value = "TOTAL CFDI";
            h5["AK1"].Value = "SUBSIDIO";
            h5["AL1"].Value = "FECHA PAGO";
            h5["AM1"].Value = "MES PAGO";
            h5["AN1"].Value = "RFC EMISOR";
            h5["AO1"].Value = "VERSION";

            //Formato de Encabezados de CFDIN FONDO GRIS con LETRA BLANCA
            h5["A1:AP1"].Interior.Color = Excel.XlRgbColor.rgbGray;
            h5["A1:AP1"].Font.Color = Excel.XlRgbColor.rgbWhite;
 
            //Ancho de Columnas en Hoja CFDIN
            h5["E:G,AM:AM"].ColumnWidth = 5;
            h5["C:C,AP:AP"].ColumnWidth = 8;
            // This comes after the narrower widths above, so AM and AP end up 14 wide, not 5 and
            // 8.
            h5["A:A,J:AP"].ColumnWidth = 14;
            h5["H:H"].ColumnWidth = 16;
            h5["D:D"].ColumnWidth = 20;
            h5["B:B,I:I"].ColumnWidth = 40;

            //Formato de Encabezados de CFDIN
            h5["A1:AP1,C:C,E:G"].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            // The header font is 9 here, while CFDIC uses 8.
            h5["A1:AP1"].Font.Size = 9;

            //Oculta formulas y desbloquea el área de captura
            h5["A2:AP" + Tope.ToString()].FormulaHidden = true;
            // Cells stay editable only where Locked is false. FormulaHidden and Locked take effect
            // only while the sheet is protected.
            h5["A2:AP" + Tope.ToString()].Locked = false;
        }

    }
}
