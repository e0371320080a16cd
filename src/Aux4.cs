using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RENRALIN
{
    class Aux4
    {
        //Hoja que sirve de catálogo de CFDI recibidos.
        readonly Excel.Worksheet h4 = Globals.ThisWorkbook.Application.Sheets["CFDIC"];

        /// <summary>
        /// Formats the CFDIC sheet for data rows 2 through TopeCFDI. Every range built from Tope
        /// stops at that row.
        /// </summary>
        public void CargaCFDIC()
        {
            // Ranges are built as text, so a Tope of 500 gives "J2:V500". A Tope below 2 makes the
            // range run upward from row 2.
            int Tope = Variables.CFDI.TopeCFDI; //Tope de renglones para CFDI recibidos
            
            //Formato de Columnas en Hoja CFDIC
            h4.Range["J2:V" + Tope.ToString()].NumberFormat = "#,###.00"; //Columnas J a V con formato moneda
            // Text format has to be in place before the folios are written, so Excel keeps them as
            // typed, leading zeros included, and does not turn them into numbers.
            h4.Range["D2:D" + Tope.ToString() + ",Z1"].NumberFormat = "@"; //Columna D y celda Z1 con formato TEXTO lo cual el CFDI se guarta en la Columna D como texto
            // Four decimals hold an exchange rate such as 17.1234 without rounding it.
            h4.Range["I2:I" + Tope.ToString()].NumberFormat = "0.0000"; //Columna I formato decimal para Tipo de Cambio

            //TITULOS
            h4.Range["A1"].Value = "RUTA ARCHIVO";
            h4.Range["B1"].Value = "FECHA EMISION";
            h4.Range["C1"].Value = "FOLIO FISCAL";
            h4.Range["D1"].Value = "FOLIO CFDI";
            h4.Range["E1"].Value = "RFC RECEPTOR";
            h4.Range["F1"].Value = "NOMBRE RECEPTOR";
            h4.Range["G1"].Value = "TCOMP";
            h4.Range["H1"].Value = "MONEDA";
            h4.Range["I1"].Value = "TCAMBIO";
            h4.Range["J1"].Value = "DESCUENTO";
            h4.Range["K1"].Value = "SUBTOTAl";
            h4.Range["L1"].Value = "TOTAL CFDI";
            h4.Range["M1"].Value = "BASE FISCAL";
            h4.Range["N1"].Value = "IVA TRAS";
            h4.Range["O1"].Value = "IEPS TRAS";
            h4.Range["P1"].Value = "IVA RET";
            h4.Range["Q1"].Value = "ISR RET";
            h4.Range["R1"].Value = "TOTAL CFDI MXN";
            h4.Range["S1"].Value = "BASE EXENTO";
            h4.Range["T1"].Value = "BASE 0%";
            h4.Range["U1"].Value = "BASE 8%";
            h4.Range["V1"].Value = "BASE 16%";
            h4.Range["W1"].Value = "RFC EMISOR";
            h4.Range["X1"].Value = "VERSION";
            h4.Range["Y1"].Value = "FECHA CORTA";

            //Ancho de Columnas en Hoja CFDIC
            h4.Range["G:H,I:I"].ColumnWidth = 8;
            h4.Range["D:D,K:K"].ColumnWidth = 10;
            // M:Y is a whole span, so it also resizes W, X and Y, which hold the issuer RFC,
            // version and short date.
            h4.Range["A:A,E:E,J:J,L:L,M:Y"].ColumnWidth = 14;
            h4.Range["B:B,Z:Z"].ColumnWidth = 19;
            h4.Range["C:C,F:F"].ColumnWidth = 40;

            //Formato de Encabezados de CFDIC FONDO GRIS CLARO con CENTRADO y LIM SUP AL CENTRO
            h4.Range["A1:Y1"].Font.Size = 8;
            h4.Range["A1:Y1"].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            h4.Range["A1:Y1"].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            // Only the data rows of G and H are centred. The header row is centred above.
            h4.Range["G2:H" + Tope.ToString()].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            h4.Range["A1:Y1"].Interior.Color = Excel.XlRgbColor.rgbLightGray;
            h4.Range["A1:Y1"].Font.Color = Excel.XlRgbColor.rgbBlack;
            
            //OCULTA Formulas en Hoja CFDIC
            h4.Range["M2:R" + Tope.ToString() + ",V:V"].FormulaHidden = true;
        }
    }
}
