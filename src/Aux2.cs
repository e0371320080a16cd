/*
 * Lays out the CFDIE sheet as a CFDI table whose E and F columns hold the receiver. It sets
 * per-column number formats, writes the header row A1:AF1, styles and sizes it, and marks which
 * rows stay editable. Formats go on before any data arrives, so values written later pick them up.
 * TopeCFDI only bounds the protection ranges; the formats and widths cover whole columns.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Interop.Excel;
using _Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    class Aux2
    {
        /// <summary>
        /// Resolved when an Aux2 is constructed, so a sheet named CFDIE must already exist then,
        /// not only when CargaCFDIE runs.
        /// </summary>
        _Excel.Worksheet wsh = Globals.ThisWorkbook.Application.Sheets["CFDIE"];

        public void CargaCFDIE()
        {
            //***************OBTIENE VR DE CONFIGURACION**********
            int topecfdie = Variables.CFDI.TopeCFDI;
            //******************************************************************************
            wsh.Range["D:D,AA:AA,AB1"].NumberFormat = "@";
            wsh.Range["B:B,Z:Z"].NumberFormat = "dd/MM/yyyy";
            // #,###.00 shows 1234.5 as 1,234.50; because # forces no digit before the point, 0.5
            // shows as .50.
            wsh.Range["J:J,M:X"].NumberFormat = "#,###.00";
            // #0 rounds only the display: a stored 3.6 shows as 4.
            wsh.Range["L:L"].NumberFormat = "#0";
            wsh.Range["I:I"].NumberFormat = "#0.0000";

            //**********SE LLENA LA CABECERA**********************

            wsh.Range["A1"].Value = "RUTA ARCHIVO";
            wsh.Range["B1"].Value = "FECHA EMISION";
            wsh.Range["C1"].Value = "FOLIO FISCAL";
            wsh.Range["D1"].Value = "FOLIO CFDI";
            wsh.Range["E1"].Value = "RFC RECEPTOR";
            wsh.Range["F1"].Value = "NOMBRE RECEPTOR";
            wsh.Range["G1"].Value = "TCOMP";
            wsh.Range["H1"].Value = "MONEDA";
            wsh.Range["I1"].Value = "TCAMBIO";
            wsh.Range["J1"].Value = "TOTAL CFDI";
            wsh.Range["K1"].Value = "MET DE PAGO";
            wsh.Range["L1"].Value = "P PAGO";
            wsh.Range["M1"].Value = "SUBTOTAl";
            wsh.Range["N1"].Value = "DESCUENTO";
            wsh.Range["O1"].Value = "BASE FISCAL";
            wsh.Range["O1"].Value = "BASE FISCAL";
            wsh.Range["P1"].Value = "IVA TRAS";
            wsh.Range["Q1"].Value = "IEPS TRAS";
            wsh.Range["R1"].Value = "IVA RET";
            wsh.Range["S1"].Value = "ISR RET";
            wsh.Range["T1"].Value = "TOTAL CFDI MXN";
            wsh.Range["U1"].Value = "BASE EXENTO";
            wsh.Range["V1"].Value = "BASE 0%";
            wsh.Range["W1"].Value = "BASE 8%";
            wsh.Range["X1"].Value = "BASE 16%";
            wsh.Range["Y1"].Value = "RFC EMISOR";
            wsh.Range["Z1"].Value = "FECHA PAGO";
            wsh.Range["AA1"].Value = "VERSION";
            wsh.Range["AC1"].Value = "CFECHA EXP";
            wsh.Range["AD1"].Value = "CFECHA PAGO";
            wsh.Range["AE1"].Value = "DIF DIAS";
            wsh.Range["AF1"].Value = "NUM CFDIs";

            //**************FORMAT CABECERA***************

            wsh.Range["A1:AF1,G:H,K:K,L:L"].HorizontalAlignment = XlHAlign.xlHAlignCenter;
            wsh.Range["A1:AF1"].VerticalAlignment = XlVAlign.xlVAlignCenter;

            wsh.Range["G:H,I:I,L:L"].ColumnWidth = 8;
            wsh.Range["D:D,K:K"].ColumnWidth = 10;
            wsh.Range["A:A,E:E,J:J,M:Y"].ColumnWidth = 14;
            wsh.Range["B:B,Z:Z"].ColumnWidth = 19;
            wsh.Range["C:C,F:F"].ColumnWidth = 40;

            wsh.Range["A1:AF1"].Interior.Color = XlRgbColor.rgbLightGray;
            wsh.Range["A1:AF1"].Font.Color = XlRgbColor.rgbBlack;
            wsh.Range["A1:AF1"].Font.Size = 8;

            // With TopeCFDI at 5000 this is L2:AF5000. FormulaHidden and Locked take effect only
            // while the sheet is protected. Excel reads the two addresses as opposite corners, so
            // a value of 1 gives L1:AF2 and takes in the header row.
            wsh.Range["L2:AF" + topecfdie].FormulaHidden = true;
            // Leaves the date column B editable under protection for the same rows, while other
            // cells keep Excel's default locked state.
            wsh.Range["B2:B" + topecfdie].Locked = false;

        }
    }
}
