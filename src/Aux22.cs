/*
 * Lays out the CFDIP sheet with the same columns, formats, widths and protection ranges as the
 * CFDIE layout, except that E and F hold the issuer and Y holds the receiver. Formats are applied
 * before the headers, and TopeCFDI bounds the protected rows.
 */
using System;
using _Excel = Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    class Aux22
    {
        /// <summary>
        /// Looked up when an Aux22 is constructed, so the CFDIP sheet must exist before an instance
        /// is created.
        /// </summary>
        _Excel.Worksheet wsh = Globals.ThisWorkbook.Application.Sheets["CFDIP"];

        public void CargaCFDIP()
        {
            //***************OBTIENE VR DE CONFIGURACION**********
            int topecfdip = Variables.CFDI.TopeCFDI;
            //******************************************************************************
            wsh.Range["D:D,AA:AA,AB1"].NumberFormat = "@";
            wsh.Range["B:B,Z:Z"].NumberFormat = "dd/MM/yyyy";
            wsh.Range["J:J,M:X"].NumberFormat = "#,###.00";
            wsh.Columns["L:L"].NumberFormat = "#0";
            wsh.Columns["I:I"].NumberFormat = "#0.0000";

            //***********SE LLENA LA CABECERA***************

            wsh.Range["A1"].Value = "RUTA ARCHIVO";
            wsh.Range["B1"].Value = "FECHA EMISION";
            wsh.Range["C1"].Value = "FOLIO FISCAL";
            wsh.Range["D1"].Value = "FOLIO CFDI";
            wsh.Range["E1"].Value = "RFC EMISOR";
            wsh.Range["F1"].Value = "NOMBRE EMISOR";
            wsh.Range["G1"].Value = "TCOMP";
            wsh.Range["H1"].Value = "MONEDA";
            wsh.Range["I1"].Value = "TCAMBIO";
            wsh.Range["J1"].Value = "TOTAL CFDI";
            wsh.Range["K1"].Value = "MET DE PAGO";
            wsh.Range["L1"].Value = "P PAGO";
            wsh.Range["M1"].Value = "SUBTOTAl";
            wsh.Range["N1"].Value = "DESCUENTO";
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
            wsh.Range["Y1"].Value = "RFC RECEPTOR";
            wsh.Range["Z1"].Value = "FECHA PAGO";
            wsh.Range["AA1"].Value = "VERSION";
            wsh.Range["AC1"].Value = "CFECHA EXP";
            wsh.Range["AD1"].Value = "CFECHA PAGO";
            wsh.Range["AE1"].Value = "DIF DIAS";
            wsh.Range["AF1"].Value = "NUM CFDIs";

            //******************FORMATO CABECERA********************

            wsh.Range["A1:AF1,G:H,K:K,L:L"].HorizontalAlignment = _Excel.XlHAlign.xlHAlignCenter;
            wsh.Range["A1:AF1"].VerticalAlignment = _Excel.XlVAlign.xlVAlignCenter;

            wsh.Range["G:H,I:I,L:L"].ColumnWidth = 8;
            wsh.Range["D:D,K:K"].ColumnWidth = 10;
            wsh.Range["A:A,E:E,J:J,M:Y"].ColumnWidth = 14;
            wsh.Range["B:B,Z:Z"].ColumnWidth = 19;
            wsh.Range["C:C,F:F"].ColumnWidth = 40;

            wsh.Range["A1:AF1"].Interior.Color = _Excel.XlRgbColor.rgbLightGray;
            wsh.Range["A1:AF1"].Font.Color = _Excel.XlRgbColor.rgbBlack;
            wsh.Range["A1:AF1"].Font.Size = 8;

            // With TopeCFDI at 3000 this hides formulas in L2:AF3000 once the sheet is protected.
            // A value below 2 would make the range wrap back to row 1.
            wsh.Range["L2:AF" + topecfdip].FormulaHidden = true;
            // Keeps column B's date cells in rows 2 to TopeCFDI editable under protection.
            wsh.Range["B2:B" + topecfdip].Locked = false;

        }
    }
}
