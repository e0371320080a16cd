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
            h5.Range["E:E"].NumberFormat = "##"; //Columnas E formato para numero de mes
            // This format on AO is replaced by the text format two lines below, so AO ends up as
            // text.
            h5.Range["AO:AO"].NumberFormat = "#.#"; //Columna AO formato decimal para numero de versión
            h5.Range["J:AK"].NumberFormat = "#,###.00"; //Columnas J a AK con formato moneda
            // AO and AL are set to text after the number formats, and the later setting wins.
            h5.Range["AO:AO,AL:AL,AP1"].NumberFormat = "@"; //Columnas AO y AL y celda AP1 con formato TEXTO
         
            //TITULOS
            h5.Range["A1"].Value = "RUTA ARCHIVO";
            h5.Range["B1"].Value = "FOLIO FISCAL";
            h5.Range["C1"].Value = "LUGAR EXP";
            h5.Range["D1"].Value = "FECHA EXP";
            h5.Range["E1"].Value = "MES EXP";
            h5.Range["F1"].Value = "FOLIO";
            h5.Range["G1"].Value = "TCOMP";
            h5.Range["H1"].Value = "RFC RECEPTOR";
            h5.Range["I1"].Value = "NOMBRE RECEPTOR";
            h5.Range["J1"].Value = "TPERCEPCIONES";
            h5.Range["K1"].Value = "TPER-GRAVADAS";
            h5.Range["L1"].Value = "TPER-EXENTAS";
            h5.Range["M1"].Value = "P-001 G";
            h5.Range["N1"].Value = "P-001 E";
            h5.Range["O1"].Value = "P-002 G";
            h5.Range["P1"].Value = "P-002 E";
            h5.Range["Q1"].Value = "P-003 G";
            h5.Range["R1"].Value = "P-003 E";
            h5.Range["S1"].Value = "P-021 G";
            h5.Range["T1"].Value = "P-021 E";
            h5.Range["U1"].Value = "P-023 G";
            h5.Range["V1"].Value = "P-023 E";
            h5.Range["W1"].Value = "P-028 G";
            h5.Range["X1"].Value = "P-028 E";
            h5.Range["Y1"].Value = "P-029 G";
            h5.Range["Z1"].Value = "P-029 E";
            h5.Range["AA1"].Value = "P-046 G";
            h5.Range["AB1"].Value = "P-046 E";
            h5.Range["AC1"].Value = "TOTAL DEDS";
            h5.Range["AD1"].Value = "D-ISR";
            h5.Range["AE1"].Value = "D-IMSS";
            h5.Range["AF1"].Value = "D-F AHORRO";
            h5.Range["AG1"].Value = "D-CASA INFONA";
            h5.Range["AH1"].Value = "D-INFONACOT";
            h5.Range["AI1"].Value = "D-PRES INF";
            h5.Range["AJ1"].Value = "TOTAL CFDI";
            h5.Range["AK1"].Value = "SUBSIDIO";
            h5.Range["AL1"].Value = "FECHA PAGO";
            h5.Range["AM1"].Value = "MES PAGO";
            h5.Range["AN1"].Value = "RFC EMISOR";
            h5.Range["AO1"].Value = "VERSION";

            //Formato de Encabezados de CFDIN FONDO GRIS con LETRA BLANCA
            h5.Range["A1:AP1"].Interior.Color = Excel.XlRgbColor.rgbGray;
            h5.Range["A1:AP1"].Font.Color = Excel.XlRgbColor.rgbWhite;
 
            //Ancho de Columnas en Hoja CFDIN
            h5.Range["E:G,AM:AM"].ColumnWidth = 5;
            h5.Range["C:C,AP:AP"].ColumnWidth = 8;
            // This comes after the narrower widths above, so AM and AP end up 14 wide, not 5 and
            // 8.
            h5.Range["A:A,J:AP"].ColumnWidth = 14;
            h5.Range["H:H"].ColumnWidth = 16;
            h5.Range["D:D"].ColumnWidth = 20;
            h5.Range["B:B,I:I"].ColumnWidth = 40;

            //Formato de Encabezados de CFDIN
            h5.Range["A1:AP1,C:C,E:G"].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            // The header font is 9 here, while CFDIC uses 8.
            h5.Range["A1:AP1"].Font.Size = 9;

            //Oculta formulas y desbloquea el área de captura
            h5.Range["A2:AP" + Tope.ToString()].FormulaHidden = true;
            // Cells stay editable only where Locked is false. FormulaHidden and Locked take effect
            // only while the sheet is protected.
            h5.Range["A2:AP" + Tope.ToString()].Locked = false;
        }

    }
}
