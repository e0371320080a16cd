/*
 * Formats the CFDIR sheet, a table of invoice data with one row per CFDI. It sets number formats
 * per column, writes the header row A1:AF1, and sizes and colours the columns. It then sets cell
 * protection flags from row 2 down to a row limit read from Variables.CFDI.TopeCFDI. The sheet
 * reference is taken once in the constructor, so CFDIR must exist when Aux3 is created, and
 * CargaCFDIR reuses that reference.
 */
using Microsoft.Office.Tools.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System.Xml.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    class Aux3
    {
        /// <summary>
        /// Assigned only in the constructor; every formatting call in CargaCFDIR goes through this
        /// reference.
        /// </summary>
        private Excel.Worksheet h3;
        public void CargaCFDIR()
        {
            // Last row that receives the protection settings; a limit of 500, for example, yields
            // the ranges L2:Z500 and B2:B500.
            int topecfdi = Variables.CFDI.TopeCFDI;
            // The "@" text format keeps folios and version strings exactly as typed, so leading
            // zeros are not dropped; in column AB only the header cell is formatted, and no header
            // label is written there.
            h3.get_Range("D:D,AA:AA,AB1").NumberFormat = "@";
            h3.get_Range("B:B,Z:Z").NumberFormat = "dd/MM/yyyy";
            h3.get_Range("J:J,M:X").NumberFormat = "#,###.00";
            h3.get_Range("L:L").NumberFormat = "#0";
            h3.get_Range("I:I").NumberFormat = "#0.0000";

            h3.get_Range("A1").Value = "RUTA ARCHIVO";
            h3.get_Range("B1").Value = "FECHA EMISION";
            h3.get_Range("C1").Value = "FOLIO FISCAL";
            h3.get_Range("D1").Value = "FOLIO CFDI";
            h3.get_Range("E1").Value = "RFC EMISOR";
            h3.get_Range("F1").Value = "NOMBRE EMISOR";
            h3.get_Range("G1").Value = "TCOMP";
            h3.get_Range("H1").Value = "MONEDA";
            h3.get_Range("I1").Value = "TCAMBIO";
            h3.get_Range("J1").Value = "TOTAL CFDI";
            h3.get_Range("K1").Value = "METODO PAGO";
            h3.get_Range("L1").Value = "P PAGO";
            h3.get_Range("M1").Value = "SUBTOTAl";
            h3.get_Range("N1").Value = "DESCUENTO";
            h3.get_Range("O1").Value = "BASE FISCAL";
            h3.get_Range("P1").Value = "IVA TRAS";
            h3.get_Range("Q1").Value = "IEPS TRAS";
            h3.get_Range("R1").Value = "IVA RET";
            h3.get_Range("S1").Value = "ISR RET";
            h3.get_Range("T1").Value = "TOTAL CFDI MXN";
            h3.get_Range("U1").Value = "BASE EXENTO";
            h3.get_Range("V1").Value = "BASE 0%";
            h3.get_Range("W1").Value = "BASE 8%";
            h3.get_Range("X1").Value = "BASE 16%";
            h3.get_Range("Y1").Value = "RFC RECEPTOR";
            h3.get_Range("Z1").Value = "FECHA PAGO";
            h3.get_Range("AA1").Value = "VERSION";
            h3.get_Range("AC1").Value = "CFECHA EXP";
            h3.get_Range("AD1").Value = "CFECHA PAGO";
            h3.get_Range("AE1").Value = "DIF DIAS";
            h3.get_Range("AF1").Value = "NUM CFDIs";

            h3.get_Range("A1:AF1,G:H,K:K,L:L").HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            h3.get_Range("A1:AF1").VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            h3.get_Range("G:H,I:I,L:L").ColumnWidth = 8;
            h3.get_Range("D:D,K:K").ColumnWidth = 10;
            h3.get_Range("E:E,J:J,M:Y").ColumnWidth = 14;
            h3.get_Range("B:B,Z:Z").ColumnWidth = 19;
            h3.get_Range("C:C,F:F").ColumnWidth = 40;
            h3.get_Range("A1:AF1").Interior.Color = Excel.XlRgbColor.rgbLightGray;
            h3.get_Range("A1:AF1").Font.Color = Excel.XlRgbColor.rgbBlack;
            h3.get_Range("A1:AF1").Font.Size = 8;

            // Hides formulas in L through Z and leaves the date column B editable down to the
            // limit; both flags matter only once the sheet is protected, and rows below topecfdi
            // keep Excel's defaults.
            h3.get_Range("L2:Z" + topecfdi).FormulaHidden = true;
            h3.get_Range("B2:B" + topecfdi).Locked = false;
        }
        public Aux3()
        {
            // Indexing by name raises a COM error if no CFDIR sheet exists, so a missing sheet
            // makes construction fail before CargaCFDIR can run.
            h3 = Globals.ThisWorkbook.Application.Sheets["CFDIR"];
        }
    }
}
