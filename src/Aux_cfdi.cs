/*
 * Loads batches of CFDI XML files, picked in a file dialog, into the active Excel worksheet, one
 * row per file. Control_Expedidos, Control_Recibidos, Control_Cancelados and Control_Nominas each
 * use their own column layout. Each method finds the first free row below the data in column A and
 * unprotects the sheet. For every file it writes the path in column A, then values and
 * Spanish-locale formulas read through Ncfdi, Npagos or Nnom, with the layout chosen by the
 * version string the reader returns. The active cell is the only state carried between iterations:
 * rows of unwanted document types are deleted and the selection is stepped back so the next file
 * reuses them. At the end the last row number goes into a header cell and the sheet is protected
 * again; Numero screens reader values before they are spliced into formula text.
 */
using Microsoft.Office.Core;
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;


namespace RENRALIN
{
    /// <summary>
    /// Holds no fields. Each public method is a self-contained import run driven by the selection
    /// on the active sheet, and the private Numero helper is shared by the formula-building lines.
    /// </summary>
    class Aux_cfdi
    {
        /// <summary>
        /// Appends one row per selected XML. Receiver RFC and name go in E:F and the issuer RFC in
        /// Y. For type P, payment figures from Npagos overwrite H:AA and date columns AC:AF are
        /// added. Only types I, P and E keep their rows. The caller must activate the target sheet
        /// first, and the Multiselect and Filter values set here stay on the passed dialog after
        /// the call.
        /// </summary>
        public void Control_Expedidos(OpenFileDialog openFileDialog1)
        
        {
            // The target is whatever sheet is active when the call starts, not a named sheet, so
            // every later write, deletion and protection change applies to that sheet.
            Microsoft.Office.Interop.Excel.Worksheet worksheet = Globals.ThisWorkbook.Application.ActiveSheet;
            // Row from which the upward search for the last used cell in column A starts; anything
            // stored below this row is invisible to the search and could be overwritten.
            int PagaA = Variables.CFDI.TopeCFDI;

            // Multiple selection lets one run load many files; FileNames then holds every chosen
            // path in the order the loop processes them.
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Archivos xml|*.xml";
            // Cancelling or closing the dialog returns at this point, before the status bar
            // changes or the sheet is unprotected, so nothing on the sheet is touched.
            DialogResult result = openFileDialog1.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }

            Microsoft.Office.Interop.Excel.Range currentFind = worksheet.Range["A1"];
            // An empty A2 is read as "no data rows yet": A1 is selected so that the loop's first
            // Offset[1,0] puts the first file in row 2.
            if (worksheet.Range["A2"].Value == null)
            {
                currentFind.Select();
            }
            else
            {
                // End(xlUp) from A{TopeCFDI} stops at the last non-empty cell above it; for
                // example, with data ending in A37 that cell is selected and the first new file is
                // written to row 38.
                Excel.Range last = Globals.ThisWorkbook.Application.Range["A" + PagaA].End[Excel.XlDirection.xlUp];
                last.Select();
            }

            // One reader of each kind serves the whole batch; every extraction call receives the
            // file path, so no per-file object is created.
            Ncfdi x = new Ncfdi();
            Npagos f = new Npagos();

            // The status text stays visible for the whole batch and is replaced by a finished
            // message in the closing steps.
            worksheet.Application.StatusBar = "CARGA DE ARCHIVOS XML EN PROCESO";
            worksheet.Application.DisplayStatusBar = true;
            // Protection must be lifted before cells are written, rows deleted or colors changed;
            // the matching Protect call is the last statement of the method.
            worksheet.Unprotect("SHEET_PASSWORD");

            try
            {
                // The active cell is the running cursor: each iteration first moves one row down
                // from wherever the previous file left the selection, so an accepted row is never
                // overwritten.
                foreach (string filename in openFileDialog1.FileNames)
                {
                    Microsoft.Office.Interop.Excel.Range currentCell = worksheet.Application.ActiveCell.Offset[1, 0];
                    currentCell.Select();
                    // The path goes into column A before the file is parsed, so a file with an
                    // unrecognised version still leaves a row holding only its path.
                    worksheet.Application.ActiveCell.Value = filename;
                    // count is this file's sheet row number and is concatenated into the A1-style
                    // references used by the formulas below, e.g. K38 and B38 for row 38.
                    int count = worksheet.Application.ActiveCell.Row;

                    // The returned version string picks the reader methods; only the exact strings
                    // "4.0" and "3.3" have branches, and anything else falls to the default
                    // message.
                    string version = x.Version(filename);
                    

                    switch (version)
                    {
                        // CFDI 4.0 uses the _4 readers. Offset[0,k] from column A lands in column
                        // k+1, so offset 6 is G, 8 is I, 10 is K, 25 is Z and 32 is AG, which are
                        // the letters the formulas refer to.
                        case "4.0":
                            {
                                //Datos CFDI 4.0
                                worksheet.Application.ActiveCell.Offset[0, 1].Value = x.Fecha(filename);
                                worksheet.Application.ActiveCell.Offset[0, 2].Value = x.Uuid_4(filename);
                                worksheet.Application.ActiveCell.Offset[0, 3].Value = x.Folio(filename);
                                // E and F receive the receiver's RFC and name; the issuer's RFC is
                                // written later to Y.
                                worksheet.Application.ActiveCell.Offset[0, 4].Value = x.Rfcr_4(filename);
                                worksheet.Application.ActiveCell.Offset[0, 5].Value = x.Nombrer_4(filename);
                                // G receives the document type, and the filter below reads it back
                                // from the cell rather than from the reader.
                                worksheet.Application.ActiveCell.Offset[0, 6].Value = x.Tipoc(filename);

                                // Any type other than I, P or E removes the entire row. Excel
                                // shifts the rows below up and the active cell keeps its address,
                                // so selecting one row up makes the next Offset[1,0] land on the
                                // same row again. For example, a rejected file in row 10 leaves
                                // row 9 selected, and the next file is written to row 10.
                                if (worksheet.Application.ActiveCell.Offset[0, 6].Value != "I" && worksheet.Application.ActiveCell.Offset[0, 6].Value != "P" && worksheet.Application.ActiveCell.Offset[0, 6].Value != "E")
                                {
                                    worksheet.Application.ActiveCell.EntireRow.Delete();
                                    worksheet.Application.ActiveCell.Offset[-1, 0].Select();
                                }
                                else
                                {
                                    worksheet.Application.ActiveCell.Offset[0, 7].Value = x.Moneda(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 8].Value = x.Tcambio(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 9].Value = x.Total(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 10].Value = x.MP(filename);
                                    // L yields a month only when K is "PUE" and the year in
                                    // INICIO!C3 equals the first four characters of the date text
                                    // in B; otherwise it is 0. With B = "2023-05-14T09:30:00", K =
                                    // "PUE" and C3 = 2023 the result is 5. FormulaLocal parses
                                    // text in the user's Excel language, so these Spanish function
                                    // names resolve only under that setting.
                                    worksheet.Application.ActiveCell.Offset[0, 11].FormulaLocal = "=SI(Y(K" + count + "=\"PUE\",ENTERO(INICIO!C3)=ENTERO(IZQUIERDA(B" + count + ",4))),SI(Y(AG" + count + "=1,J" + count + ">2000),ENTERO(EXTRAE(B" + count + ",6,2)),ENTERO(EXTRAE(B" + count + ",6,2))),0)";
                                    // M holds the subtotal and N the discount as plain values read
                                    // from the file; O below depends on both.
                                    worksheet.Application.ActiveCell.Offset[0, 12].Value = x.Subtotal(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 13].Value = x.Desc(filename);
                                    // O is the net amount converted by the rate, (M - N) * I;
                                    // subtotal 1000, discount 100 and rate 20 give 18000.
                                    worksheet.Application.ActiveCell.Offset[0, 14].FormulaLocal = "=(M" + count + "-N" + count + ")*I" + count;                                    
                                    // P through S splice the reader's figure into the formula text
                                    // after Numero, then multiply by I; a value "160.00" in row 7
                                    // yields =160.00*I7, while non-numeric text becomes =0*I7.
                                    worksheet.Application.ActiveCell.Offset[0, 15].FormulaLocal = "=" +  Numero(x.IvaTras16_4(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 16].FormulaLocal = "=" + Numero(x.IepsTras_4(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 17].FormulaLocal = "=" + Numero(x.Riva_4(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 18].FormulaLocal = "=" + Numero(x.Risr_4(filename)) + "*I" + count;
                                    // T converts the file's total by the rate, while J keeps the
                                    // unconverted figure for comparison.
                                    worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=" + Numero(x.Total(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 20].FormulaLocal = "=(" + Numero(x.Bte_4(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 21].FormulaLocal = "=(" + Numero(x.Bt0_4(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 22].FormulaLocal = "=(" + Numero(x.Bt8_4(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 23].FormulaLocal = "=(" + Numero(x.Bt16_4(filename)) + "*I" + count + ")";
                                    // Y receives the issuer RFC; Z is skipped here and is written
                                    // only by the type P block.
                                    worksheet.Application.ActiveCell.Offset[0, 24].Value = x.Rfce_4(filename);
                                    // AA records the version string, read from the file a second
                                    // time.
                                    worksheet.Application.ActiveCell.Offset[0, 26].Value = x.Version(filename);
                                    // AB joins the year in INICIO!C3 with characters 6-7 of B, so
                                    // C3 = 2023 and B = "2023-05-14..." give the text 202305.
                                    worksheet.Application.ActiveCell.Offset[0, 27].FormulaLocal = "=INICIO!$C$3 & EXTRAE(B" + count + ",6,2)";

                                    // For type P the block below overwrites H through AA with
                                    // payment data and adds AC:AF, so of the values written above
                                    // only B:G and AB survive.
                                    if (worksheet.Application.ActiveCell.Offset[0, 6].Value == "P")
                                    {
                                        // G through AF of this row are shaded light gray; rows of
                                        // other types keep their existing fill.
                                        worksheet.Application.Range["G" + count + ":" + "AF" + count].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGray;
                                        worksheet.Application.ActiveCell.Offset[0, 7].Value = f.Monedap_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 8].Value = f.Tcambiop_4(filename);
                                        // J becomes the payment amount, and T further down is
                                        // computed from it as I * J rather than from the document
                                        // total.
                                        worksheet.Application.ActiveCell.Offset[0, 9].Value = f.Montop_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 10].Value = x.MP(filename);
                                        // L uses the issue date AC, payment date AD and their gap
                                        // AE, which are written below; Excel recalculates L when
                                        // they change. With C3 = 2023, issue 2023-03-08 and
                                        // payment 2023-02-20 give a gap of 16 and day 8 < 11, so
                                        // the result is MES(AD) = 2. Issue 2024-01-04 with payment
                                        // 2023-12-28 takes the outer else; payment year 2023 and
                                        // day 4 < 6 give 12.
                                        worksheet.Application.ActiveCell.Offset[0, 11].FormulaLocal = "=SI(AÑO(AC" + count + ")=ENTERO(INICIO!$C$3),SI(AE" + count + ">30,MES(AC" + count + "),SI(DIA(AC" + count + ")<11,SI(AÑO(AD" + count + ")<ENTERO(INICIO!$C$3),0,MES(AD" + count + ")),MES(AC" + count + "))),SI(Y(AÑO(AD" + count + ")=ENTERO(INICIO!$C$3),DIA(AC" + count + ")<6),MES(AD" + count + "),0))";
                                        // Subtotal and discount are forced to 0 on payment rows,
                                        // so O is not recomputed from them; it receives a value
                                        // below.
                                        worksheet.Application.ActiveCell.Offset[0, 12].Value = 0;
                                        worksheet.Application.ActiveCell.Offset[0, 13].Value = 0;
                                        // O and X both receive Base16p_4, so the same figure
                                        // appears twice in the row.
                                        worksheet.Application.ActiveCell.Offset[0, 14].Value = f.Base16p_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 15].Value = f.Ivatras16p_4(filename);
                                        // Q takes RetIEPSp_4 in the 4.0 branch; the 3.3 branch
                                        // writes a fixed 0 here.
                                        worksheet.Application.ActiveCell.Offset[0, 16].Value = f.RetIEPSp_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 17].Value = f.RetIVAp_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 18].Value = f.RetISRp_4(filename);
                                        // T = I * J, the payment amount times the exchange rate;
                                        // for example 5000 at rate 1 gives 5000.
                                        worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=I" + count + "*J" + count;
                                        worksheet.Application.ActiveCell.Offset[0, 20].Value = f.BaseExentop_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 21].Value = f.Base0p_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 22].Value = f.Base8p_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 23].Value = f.Base16p_4(filename);
                                        // Y takes Rfcep_4 from the payment reader in place of the
                                        // Rfce_4 value written above.
                                        worksheet.Application.ActiveCell.Offset[0, 24].Value = f.Rfcep_4(filename);
                                        // Z holds the payment date text, the source that AD parses
                                        // below.
                                        worksheet.Application.ActiveCell.Offset[0, 25].Value = f.Fechapagop_4(filename);
                                        // AA is rewritten with Versionp from the payment reader.
                                        worksheet.Application.ActiveCell.Offset[0, 26].Value = f.Versionp(filename);
                                        // AC builds a real date from B, reading characters 1-4,
                                        // 6-7 and 9-10 as year, month and day;
                                        // "2023-03-08T12:00:00" gives 8 March 2023.
                                        worksheet.Application.ActiveCell.Offset[0, 28].FormulaLocal = "=FECHA(IZQUIERDA(B" + count + ",4),EXTRAE(B" + count + ",6,2),EXTRAE(B" + count + ",9,2))";
                                        // AD parses Z the same way, giving the payment date as a
                                        // real date.
                                        worksheet.Application.ActiveCell.Offset[0, 29].FormulaLocal = "=FECHA(IZQUIERDA(Z" + count + ",4),EXTRAE(Z" + count + ",6,2),EXTRAE(Z" + count + ",9,2))";
                                        // AE is the number of days from the payment date to the
                                        // issue date; it is positive when the document was issued
                                        // after the payment.
                                        worksheet.Application.ActiveCell.Offset[0, 30].FormulaLocal = "=AC" + count + "-AD" + count;
                                        // AF is set through FormulaLocal, so the returned text is
                                        // entered as a user would type it: plain text stays text,
                                        // and text starting with = becomes a formula.
                                        worksheet.Application.ActiveCell.Offset[0, 31].FormulaLocal = f.DoctoRelacionadop_4(filename);
                                    }
                                }
                                break;
                            }
                        // The 3.3 block mirrors the 4.0 block cell for cell, with the _3 readers
                        // in place of the _4 ones.
                        case "3.3":
                            {
                                // Datos CFDI 3.3
                                worksheet.Application.ActiveCell.Offset[0, 1].Value = x.Fecha(filename);
                                // The UUID comes from Uuid_3, the 3.3 reader, while Fecha, Folio
                                // and Tipoc are shared by both versions.
                                worksheet.Application.ActiveCell.Offset[0, 2].Value = x.Uuid_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 3].Value = x.Folio(filename);
                                worksheet.Application.ActiveCell.Offset[0, 4].Value = x.Rfcr_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 5].Value = x.Nombrer_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 6].Value = x.Tipoc(filename);

                                // Same filter and row reuse as the 4.0 branch: only I, P and E
                                // keep their rows.
                                if (worksheet.Application.ActiveCell.Offset[0, 6].Value != "I" && worksheet.Application.ActiveCell.Offset[0, 6].Value != "P" && worksheet.Application.ActiveCell.Offset[0, 6].Value != "E")
                                {
                                    worksheet.Application.ActiveCell.EntireRow.Delete();
                                    worksheet.Application.ActiveCell.Offset[-1, 0].Select();
                                }
                                else
                                {
                                    worksheet.Application.ActiveCell.Offset[0, 7].Value = x.Moneda(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 8].Value = x.Tcambio(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 9].Value = x.Total(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 10].Value = x.MP(filename);
                                    // Same period rule as the 4.0 branch: a month only for PUE
                                    // rows dated in the year of INICIO!C3, otherwise 0.
                                    worksheet.Application.ActiveCell.Offset[0, 11].FormulaLocal = "=SI(Y(K" + count + "=\"PUE\",ENTERO(INICIO!C3)=ENTERO(IZQUIERDA(B" + count + ",4))),SI(Y(AG" + count + "=1,J" + count + ">2000),ENTERO(EXTRAE(B" + count + ",6,2)),ENTERO(EXTRAE(B" + count + ",6,2))),0)";
                                    worksheet.Application.ActiveCell.Offset[0, 12].Value = x.Subtotal(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 13].Value = x.Desc(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 14].FormulaLocal = "=(M" + count + "-N" + count + ")*I" + count;
                                    // Tax figures from the _3 readers pass through Numero before
                                    // being spliced and multiplied by I.
                                    worksheet.Application.ActiveCell.Offset[0, 15].FormulaLocal = "=" + Numero(x.IvaTras16_3(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 16].FormulaLocal = "=" + Numero(x.IepsTras_3(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 17].FormulaLocal = "=" + Numero(x.Riva_3(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 18].FormulaLocal = "=" + Numero(x.Risr_3(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=" + Numero(x.Total(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 20].FormulaLocal = "=(" + Numero(x.Bte_3(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 21].FormulaLocal = "=(" + Numero(x.Bt0_3(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 22].FormulaLocal = "=(" + Numero(x.Bt8_3(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 23].FormulaLocal = "=(" + Numero(x.Bt16_3(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 24].Value = x.Rfce_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 26].Value = x.Version(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 27].FormulaLocal = "=INICIO!$C$3 & EXTRAE(B" + count + ",6,2)";

                                    // The payment overwrite for 3.3 uses the _3 methods of Npagos
                                    // and the same column positions as 4.0.
                                    if (worksheet.Application.ActiveCell.Offset[0, 6].Value == "P")
                                    {
                                        worksheet.Application.Range["G" + count + ":" + "AF" + count].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGray;
                                        worksheet.Application.ActiveCell.Offset[0, 7].Value = f.Monedap_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 8].Value = f.Tcambiop_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 9].Value = f.Montop_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 10].Value = x.MP(filename);
                                        // Identical payment period formula to the 4.0 branch; it
                                        // depends on AC, AD and AE written further down.
                                        worksheet.Application.ActiveCell.Offset[0, 11].FormulaLocal = "=SI(AÑO(AC" + count + ")=ENTERO(INICIO!$C$3),SI(AE" + count + ">30,MES(AC" + count + "),SI(DIA(AC" + count + ")<11,SI(AÑO(AD" + count + ")<ENTERO(INICIO!$C$3),0,MES(AD" + count + ")),MES(AC" + count + "))),SI(Y(AÑO(AD" + count + ")=ENTERO(INICIO!$C$3),DIA(AC" + count + ")<6),MES(AD" + count + "),0))";
                                        worksheet.Application.ActiveCell.Offset[0, 12].Value = 0;
                                        worksheet.Application.ActiveCell.Offset[0, 13].Value = 0;
                                        worksheet.Application.ActiveCell.Offset[0, 14].Value = f.Base16p_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 15].Value = f.Ivatras16p_3(filename);
                                        // Q is fixed at 0 for 3.3 payments, unlike the 4.0 branch,
                                        // which reads RetIEPSp_4.
                                        worksheet.Application.ActiveCell.Offset[0, 16].Value = 0;
                                        worksheet.Application.ActiveCell.Offset[0, 17].Value = f.RetIVAp_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 18].Value = f.RetISRp_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=I" + count + "*J" + count;
                                        worksheet.Application.ActiveCell.Offset[0, 20].Value = f.BaseExentop_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 21].Value = f.Base0p_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 22].Value = f.Base8p_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 23].Value = f.Base16p_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 24].Value = f.Rfcep_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 25].Value = f.Fechapagop_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 26].Value = f.Versionp(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 28].FormulaLocal = "=FECHA(IZQUIERDA(B" + count + ",4),EXTRAE(B" + count + ",6,2),EXTRAE(B" + count + ",9,2))";
                                        worksheet.Application.ActiveCell.Offset[0, 29].FormulaLocal = "=FECHA(IZQUIERDA(Z" + count + ",4),EXTRAE(Z" + count + ",6,2),EXTRAE(Z" + count + ",9,2))";
                                        worksheet.Application.ActiveCell.Offset[0, 30].FormulaLocal = "=AC" + count + "-AD" + count;
                                        // AF again receives DoctoRelacionadop_3 through
                                        // FormulaLocal, so any text beginning with = is treated as
                                        // a formula.
                                        worksheet.Application.ActiveCell.Offset[0, 31].FormulaLocal = f.DoctoRelacionadop_3(filename);
                                    }
                                }

                                break;
                            }
                        // Unrecognised versions only raise a message box; the row keeps just the
                        // path in A and the next file goes below it.
                        default:
                            {
                                MessageBox.Show("Versión no reconocida: " + version);
                                break;
                            }
                    }
                }
            }
            catch (NullReferenceException e)
            {
                // A NullReferenceException from any reader ends the loop, so files after the
                // failing one are not loaded, but the closing steps below still run and re-protect
                // the sheet.
                string s = "ERROR EN LA CONFIGURACION DEL ARCHIVO:" + e.Message;
                MessageBox.Show(s + "REINICIE LA APLICACION");
            }

            // The active cell's row is the last row written, or the row above a deleted one; after
            // filling rows 38 to 40 it is 40.
            Microsoft.Office.Interop.Excel.Range Fin = worksheet.Application.ActiveCell.Rows;
            string Ult = Fin.Row.ToString();
            // The final row number is stored as text in AB1.
            worksheet.Range["AB1"].Value = Ult;

            // The finished text replaces the progress text, then the status bar is hidden after
            // the message box closes.
            worksheet.Application.StatusBar = "CARGA DE ARCHIVOS XML FINALIZADA";

            MessageBox.Show("CARGA DE ARCHIVOS XML EMITIDOS FINALIZADA", "AVISO DE LA APLICACION");
            worksheet.Application.DisplayStatusBar = false;
            // Protection is restored with the same password used to lift it, so later manual edits
            // are blocked again.
            worksheet.Protect("SHEET_PASSWORD");
        }

        /// <summary>
        /// Counterpart of Control_Expedidos. The issuer's RFC and name go to E:F, the receiver's
        /// RFC to Y, FP is added in AG, and the L period rule uses AG and J. Row placement, type
        /// filter, payment block and closing steps are the same.
        /// </summary>
        public void Control_Recibidos(OpenFileDialog openFileDialog1)
        {
            Microsoft.Office.Interop.Excel.Worksheet worksheet = Globals.ThisWorkbook.Application.ActiveSheet;
            // Same search start as Control_Expedidos, TopeCFDI.
            int PagaA = Variables.CFDI.TopeCFDI;

            // Recibidos

            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Archivos xml|*.xml";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }


            Microsoft.Office.Interop.Excel.Range currentFind = worksheet.Range["A1"];
            // An empty A2 starts the batch at row 2; otherwise the last used cell in A at or above
            // TopeCFDI is selected.
            if (worksheet.Range["A2"].Value == null)
            {
                currentFind.Select();
            }

            else
            {
                Excel.Range last = Globals.ThisWorkbook.Application.Range["A" + PagaA].End[Excel.XlDirection.xlUp];
                last.Select();
            }

            Ncfdi x = new Ncfdi();
            Npagos f = new Npagos();

            worksheet.Application.StatusBar = "CARGA DE ARCHIVOS XML EN PROCESO";
            worksheet.Application.DisplayStatusBar = true;
            // The sheet is unprotected only after the dialog succeeds, so cancelling leaves
            // protection untouched.
            worksheet.Unprotect("SHEET_PASSWORD");


            try
            {
                // Each iteration moves the cursor one row down, writes the path and reads the
                // version, as in Control_Expedidos.
                foreach (string filename in openFileDialog1.FileNames)
                {
                    Microsoft.Office.Interop.Excel.Range currentCell = worksheet.Application.ActiveCell.Offset[1, 0];
                    currentCell.Select();
                    worksheet.Application.ActiveCell.Value = filename;
                    int count = worksheet.Application.ActiveCell.Row;


                    string version = x.Version(filename);

                    switch (version)
                    {
                        case "4.0":
                            {
                                //Datos CFDI 4.0
                                worksheet.Application.ActiveCell.Offset[0, 1].Value = x.Fecha(filename);
                                worksheet.Application.ActiveCell.Offset[0, 2].Value = x.Uuid_4(filename);
                                worksheet.Application.ActiveCell.Offset[0, 3].Value = x.Folio(filename);
                                // E and F receive the issuer's RFC and name, the reverse of
                                // Control_Expedidos; the receiver's RFC goes to Y.
                                worksheet.Application.ActiveCell.Offset[0, 4].Value = x.Rfce_4(filename);
                                worksheet.Application.ActiveCell.Offset[0, 5].Value = x.Nombree_4(filename);
                                worksheet.Application.ActiveCell.Offset[0, 6].Value = x.Tipoc(filename);

                                // Types other than I, P and E remove the row and step the
                                // selection back, so the next file reuses that row.
                                if (worksheet.Application.ActiveCell.Offset[0, 6].Value != "I" && worksheet.Application.ActiveCell.Offset[0, 6].Value != "P" && worksheet.Application.ActiveCell.Offset[0, 6].Value != "E")
                                {
                                    worksheet.Application.ActiveCell.EntireRow.Delete();
                                    worksheet.Application.ActiveCell.Offset[-1, 0].Select();
                                }
                                else
                                {
                                    worksheet.Application.ActiveCell.Offset[0, 7].Value = x.Moneda(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 8].Value = x.Tcambio(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 9].Value = x.Total(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 10].Value = x.MP(filename);
                                    // For PUE rows in the year of INICIO!C3, L is 0 when AG equals
                                    // 1 and J exceeds 2000, otherwise the month from B. With AG =
                                    // 1 and J = 2500 the result is 0; with J = 1500 and B =
                                    // "2023-05-14..." it is 5.
                                    worksheet.Application.ActiveCell.Offset[0, 11].FormulaLocal = "=SI(Y(K" + count + "=\"PUE\",ENTERO(INICIO!C3)=ENTERO(IZQUIERDA(B" + count + ",4))),SI(Y(AG" + count + "=1,J" + count + ">2000),0,ENTERO(EXTRAE(B" + count + ",6,2))),0)";
                                    worksheet.Application.ActiveCell.Offset[0, 12].Value = x.Subtotal(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 13].Value = x.Desc(filename);
                                    // O is the converted net amount, (subtotal - discount) *
                                    // exchange rate, exactly as in the issued layout.
                                    worksheet.Application.ActiveCell.Offset[0, 14].FormulaLocal = "=(M" + count + "-N" + count + ")*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 15].FormulaLocal = "=" + Numero(x.IvaTras16_4(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 16].FormulaLocal = "=" + Numero(x.IepsTras_4(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 17].FormulaLocal = "=" + Numero(x.Riva_4(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 18].FormulaLocal = "=" + Numero(x.Risr_4(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=" + Numero(x.Total(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 20].FormulaLocal = "=(" + Numero(x.Bte_4(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 21].FormulaLocal = "=(" + Numero(x.Bt0_4(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 22].FormulaLocal = "=(" + Numero(x.Bt8_4(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 23].FormulaLocal = "=(" + Numero(x.Bt16_4(filename)) + "*I" + count + ")";
                                    // Y receives the receiver's RFC in this layout.
                                    worksheet.Application.ActiveCell.Offset[0, 24].Value = x.Rfcr_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 26].Value = x.Version(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 27].FormulaLocal = "=INICIO!$C$3 & EXTRAE(B" + count + ",6,2)";
                                    // AG receives FP; the L formula above reads this cell, so it
                                    // must stay in column AG.
                                    worksheet.Application.ActiveCell.Offset[0, 32].Value = x.FP(filename);

                                    // The payment block overwrites H:AA and adds AC:AF, as in
                                    // Control_Expedidos, but writes Rfcrp_4 into Y.
                                    if (worksheet.Application.ActiveCell.Offset[0, 6].Value == "P")
                                    {
                                        worksheet.Application.Range["G" + count + ":" + "AF" + count].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGray;
                                        worksheet.Application.ActiveCell.Offset[0, 7].Value = f.Monedap_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 8].Value = f.Tcambiop_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 9].Value = f.Montop_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 10].Value = x.MP(filename);
                                        // Same payment period rule as the issued layout, driven by
                                        // AC, AD and AE.
                                        worksheet.Application.ActiveCell.Offset[0, 11].FormulaLocal = "=SI(AÑO(AC" + count + ")=ENTERO(INICIO!$C$3),SI(AE" + count + ">30,MES(AC" + count + "),SI(DIA(AC" + count + ")<11,SI(AÑO(AD" + count + ")<ENTERO(INICIO!$C$3),0,MES(AD" + count + ")),MES(AC" + count + "))),SI(Y(AÑO(AD" + count + ")=ENTERO(INICIO!$C$3),DIA(AC" + count + ")<6),MES(AD" + count + "),0))";
                                        worksheet.Application.ActiveCell.Offset[0, 12].Value = 0;
                                        worksheet.Application.ActiveCell.Offset[0, 13].Value = 0;
                                        worksheet.Application.ActiveCell.Offset[0, 14].Value = f.Base16p_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 15].Value = f.Ivatras16p_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 16].Value = f.RetIEPSp_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 17].Value = f.RetIVAp_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 18].Value = f.RetISRp_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=I" + count + "*J" + count;
                                        worksheet.Application.ActiveCell.Offset[0, 20].Value = f.BaseExentop_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 21].Value = f.Base0p_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 22].Value = f.Base8p_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 23].Value = f.Base16p_4(filename);
                                        // Y takes Rfcrp_4, the payment reader's counterpart of the
                                        // receiver RFC written above.
                                        worksheet.Application.ActiveCell.Offset[0, 24].Value = f.Rfcrp_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 25].Value = f.Fechapagop_4(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 26].Value = f.Versionp(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 28].FormulaLocal = "=FECHA(IZQUIERDA(B" + count + ",4),EXTRAE(B" + count + ",6,2),EXTRAE(B" + count + ",9,2))";
                                        worksheet.Application.ActiveCell.Offset[0, 29].FormulaLocal = "=FECHA(IZQUIERDA(Z" + count + ",4),EXTRAE(Z" + count + ",6,2),EXTRAE(Z" + count + ",9,2))";
                                        worksheet.Application.ActiveCell.Offset[0, 30].FormulaLocal = "=AC" + count + "-AD" + count;
                                        // AF gets DoctoRelacionadop_4 through FormulaLocal, so
                                        // text starting with = is entered as a formula.
                                        worksheet.Application.ActiveCell.Offset[0, 31].FormulaLocal = f.DoctoRelacionadop_4(filename);
                                    }
                                }
                                break;
                            }
                        // The 3.3 block matches the 4.0 block column for column, swapping in the
                        // _3 readers.
                        case "3.3":
                            {
                                //Datos CFDI 3.3
                                worksheet.Application.ActiveCell.Offset[0, 1].Value = x.Fecha(filename);
                                worksheet.Application.ActiveCell.Offset[0, 2].Value = x.Uuid_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 3].Value = x.Folio(filename);
                                // Issuer RFC and name again fill E and F in the 3.3 branch.
                                worksheet.Application.ActiveCell.Offset[0, 4].Value = x.Rfce_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 5].Value = x.Nombree_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 6].Value = x.Tipoc(filename);

                                if (worksheet.Application.ActiveCell.Offset[0, 6].Value != "I" && worksheet.Application.ActiveCell.Offset[0, 6].Value != "P" && worksheet.Application.ActiveCell.Offset[0, 6].Value != "E")
                                {
                                    worksheet.Application.ActiveCell.EntireRow.Delete();
                                    worksheet.Application.ActiveCell.Offset[-1, 0].Select();
                                }
                                else
                                {
                                    worksheet.Application.ActiveCell.Offset[0, 7].Value = x.Moneda(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 8].Value = x.Tcambio(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 9].Value = x.Total(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 10].Value = x.MP(filename);
                                    // Same AG/J rule as the 4.0 branch: 0 when AG is 1 and J
                                    // exceeds 2000, otherwise the month of B for PUE rows in the
                                    // target year.
                                    worksheet.Application.ActiveCell.Offset[0, 11].FormulaLocal = "=SI(Y(K" + count + "=\"PUE\",ENTERO(INICIO!C3)=ENTERO(IZQUIERDA(B" + count + ",4))),SI(Y(AG" + count + "=1,J" + count + ">2000),0,ENTERO(EXTRAE(B" + count + ",6,2))),0)";
                                    worksheet.Application.ActiveCell.Offset[0, 12].Value = x.Subtotal(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 13].Value = x.Desc(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 14].FormulaLocal = "=(M" + count + "-N" + count + ")*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 15].FormulaLocal = "=" + Numero(x.IvaTras16_3(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 16].FormulaLocal = "=" + Numero(x.IepsTras_3(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 17].FormulaLocal = "=" + Numero(x.Riva_3(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 18].FormulaLocal = "=" + Numero(x.Risr_3(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=" + Numero(x.Total(filename)) + "*I" + count;
                                    worksheet.Application.ActiveCell.Offset[0, 20].FormulaLocal = "=(" + Numero(x.Bte_3(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 21].FormulaLocal = "=(" + Numero(x.Bt0_3(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 22].FormulaLocal = "=(" + Numero(x.Bt8_3(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 23].FormulaLocal = "=(" + Numero(x.Bt16_3(filename)) + "*I" + count + ")";
                                    worksheet.Application.ActiveCell.Offset[0, 24].Value = x.Rfcr_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 26].Value = x.Version(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 27].FormulaLocal = "=INICIO!$C$3 & EXTRAE(B" + count + ",6,2)";
                                    // AG gets FP for 3.3 documents too, feeding the L formula.
                                    worksheet.Application.ActiveCell.Offset[0, 32].Value = x.FP(filename);

                                    if (worksheet.Application.ActiveCell.Offset[0, 6].Value == "P")
                                    {
                                        worksheet.Application.Range["G" + count + ":" + "AF" + count].Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbLightGray;
                                        worksheet.Application.ActiveCell.Offset[0, 7].Value = f.Monedap_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 8].Value = f.Tcambiop_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 9].Value = f.Montop_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 10].Value = x.MP(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 11].FormulaLocal = "=SI(AÑO(AC" + count + ")=ENTERO(INICIO!$C$3),SI(AE" + count + ">30,MES(AC" + count + "),SI(DIA(AC" + count + ")<11,SI(AÑO(AD" + count + ")<ENTERO(INICIO!$C$3),0,MES(AD" + count + ")),MES(AC" + count + "))),SI(Y(AÑO(AD" + count + ")=ENTERO(INICIO!$C$3),DIA(AC" + count + ")<6),MES(AD" + count + "),0))";
                                        worksheet.Application.ActiveCell.Offset[0, 12].Value = 0;
                                        worksheet.Application.ActiveCell.Offset[0, 13].Value = 0;
                                        worksheet.Application.ActiveCell.Offset[0, 14].Value = f.Base16p_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 15].Value = f.Ivatras16p_3(filename);
                                        // Q is a fixed 0 for 3.3 payments, matching the issued
                                        // layout.
                                        worksheet.Application.ActiveCell.Offset[0, 16].Value = 0;
                                        worksheet.Application.ActiveCell.Offset[0, 17].Value = f.RetIVAp_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 18].Value = f.RetISRp_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=I" + count + "*J" + count;
                                        worksheet.Application.ActiveCell.Offset[0, 20].Value = f.BaseExentop_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 21].Value = f.Base0p_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 22].Value = f.Base8p_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 23].Value = f.Base16p_3(filename);
                                        // Y takes Rfcrp_3 for 3.3 payments.
                                        worksheet.Application.ActiveCell.Offset[0, 24].Value = f.Rfcrp_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 25].Value = f.Fechapagop_3(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 26].Value = f.Versionp(filename);
                                        worksheet.Application.ActiveCell.Offset[0, 28].FormulaLocal = "=FECHA(IZQUIERDA(B" + count + ",4),EXTRAE(B" + count + ",6,2),EXTRAE(B" + count + ",9,2))";
                                        worksheet.Application.ActiveCell.Offset[0, 29].FormulaLocal = "=FECHA(IZQUIERDA(Z" + count + ",4),EXTRAE(Z" + count + ",6,2),EXTRAE(Z" + count + ",9,2))";
                                        worksheet.Application.ActiveCell.Offset[0, 30].FormulaLocal = "=AC" + count + "-AD" + count;
                                        worksheet.Application.ActiveCell.Offset[0, 31].FormulaLocal = f.DoctoRelacionadop_3(filename);
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                // An unrecognised version leaves a row with only the path in A.
                                MessageBox.Show("Versión no reconocida: " + version);
                                break;
                            }
                    }

                }
            }
            catch (NullReferenceException e)
            {
                // The loop stops at the first NullReferenceException; the remaining files stay
                // unloaded, and the closing steps still run.
                string s = "ERROR EN LA CONFIGURACION DEL ARCHIVO:" + e.Message;
                MessageBox.Show(s + "REINICIE LA APLICACION");
            }

            Microsoft.Office.Interop.Excel.Range Fin = worksheet.Application.ActiveCell.Rows;
            string Ult = Fin.Row.ToString();
            // The last row number is stored in AB1, the same cell as in the issued layout.
            worksheet.Range["AB1"].Value = Ult;

            worksheet.Application.StatusBar = "CARGA DE ARCHIVOS XML FINALIZADA";

            // This message names the received batch; otherwise the closing sequence matches
            // Control_Expedidos.
            MessageBox.Show("CARGA DE ARCHIVOS XML RECIBIDOS FINALIZADA", "AVISO DE LA APLICACION");
            worksheet.Application.DisplayStatusBar = false;
            worksheet.Protect("SHEET_PASSWORD");
        }

        /// <summary>
        /// Loads files into a shorter layout with no type filter, so every 4.0 or 3.3 file keeps
        /// its row. Amounts M:R are rounded to two decimals and bases S:V are not. The last row
        /// goes to Z1.
        /// </summary>
        public void Control_Cancelados(OpenFileDialog openFileDialog1)

        {
            Microsoft.Office.Interop.Excel.Worksheet worksheet = Globals.ThisWorkbook.Application.ActiveSheet;

            // TopeCFDIC bounds the upward search instead of TopeCFDI.
            int PagaA = Variables.CFDI.TopeCFDIC;


            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Archivos xml|*.xml";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }


            Microsoft.Office.Interop.Excel.Range currentFind = worksheet.Range["A1"];
            // An empty A2 starts at row 2; otherwise writing resumes below the last used cell
            // found from A{TopeCFDIC}.
            if (worksheet.Range["A2"].Value == null)
            {
                currentFind.Select();
            }
            else
            {
                Excel.Range last = Globals.ThisWorkbook.Application.Range["A" + PagaA].End[Excel.XlDirection.xlUp];
                last.Select();
            }

            // Only Ncfdi is created, since no payment fields are read in this layout.
            Ncfdi x = new Ncfdi();

            worksheet.Application.StatusBar = "CARGA DE ARCHIVOS XML EN PROCESO";
            worksheet.Application.DisplayStatusBar = true;
            worksheet.Unprotect("SHEET_PASSWORD");

            try
            {

                foreach (string filename in openFileDialog1.FileNames)
                    
                    {
                    // The cursor moves down one row per file; with no deletion in this method,
                    // every processed file advances it.
                    Microsoft.Office.Interop.Excel.Range currentCell = worksheet.Application.ActiveCell.Offset[1, 0];
                    currentCell.Select();
                    worksheet.Application.ActiveCell.Value = filename;
                    int count = worksheet.Application.ActiveCell.Row;

                    string version = x.Version(filename);

                    switch (version)
                    {
                        case "4.0":
                            {
                                //Datos CFDI 4.0
                                worksheet.Application.ActiveCell.Offset[0, 1].Value = x.Fecha(filename);
                                worksheet.Application.ActiveCell.Offset[0, 2].Value = x.Uuid_4(filename);
                                worksheet.Application.ActiveCell.Offset[0, 3].Value = x.Folio(filename);
                                worksheet.Application.ActiveCell.Offset[0, 4].Value = x.Rfcr_4(filename);
                                worksheet.Application.ActiveCell.Offset[0, 5].Value = x.Nombrer_4(filename);
                                worksheet.Application.ActiveCell.Offset[0, 6].Value = x.Tipoc(filename);
                                worksheet.Application.ActiveCell.Offset[0, 7].Value = x.Moneda(filename);
                                worksheet.Application.ActiveCell.Offset[0, 8].Value = x.Tcambio(filename);
                                // J holds the discount, K the subtotal and L the total, unlike the
                                // M, N and J positions used by the other loaders.
                                worksheet.Application.ActiveCell.Offset[0, 9].Value = x.Desc(filename);
                                worksheet.Application.ActiveCell.Offset[0, 10].Value = x.Subtotal(filename);
                                worksheet.Application.ActiveCell.Offset[0, 11].Value = x.Total(filename);
                                // M = ROUND((K - J) * I, 2); subtotal 500, discount 50 and rate
                                // 17.5 give 7875.00.
                                worksheet.Application.ActiveCell.Offset[0, 12].FormulaLocal = "=REDONDEAR((K" + count + "-J" + count + ")*I" + count + ",2)";
                                // N through R round each spliced figure times the rate to two
                                // decimals; 12.345 at rate 1 gives 12.35.
                                worksheet.Application.ActiveCell.Offset[0, 13].FormulaLocal = "=REDONDEAR(" + Numero(x.IvaTras16_4(filename)) + "*I" + count + ",2)";
                                worksheet.Application.ActiveCell.Offset[0, 14].FormulaLocal = "=REDONDEAR(" + Numero(x.IepsTras_4(filename)) + "*I" + count + ",2)";
                                worksheet.Application.ActiveCell.Offset[0, 15].FormulaLocal = "=REDONDEAR(" + Numero(x.Riva_4(filename)) + "*I" + count + ",2)";
                                worksheet.Application.ActiveCell.Offset[0, 16].FormulaLocal = "=REDONDEAR(" + Numero(x.Risr_4(filename)) + "*I" + count + ",2)";
                                // R rounds the converted total, while L keeps the original total
                                // from the file.
                                worksheet.Application.ActiveCell.Offset[0, 17].FormulaLocal = "=REDONDEAR(" + Numero(x.Total(filename)) + "*I" + count + ",2)";
                                // S through V carry the four base amounts times the rate without
                                // rounding.
                                worksheet.Application.ActiveCell.Offset[0, 18].FormulaLocal = "=(" + Numero(x.Bte_4(filename)) + "*I" + count + ")";
                                worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=(" + Numero(x.Bt0_4(filename)) + "*I" + count + ")";
                                worksheet.Application.ActiveCell.Offset[0, 20].FormulaLocal = "=(" + Numero(x.Bt8_4(filename)) + "*I" + count + ")";
                                worksheet.Application.ActiveCell.Offset[0, 21].FormulaLocal = "=(" + Numero(x.Bt16_4(filename)) + "*I" + count + ")";
                                // W gets the issuer RFC, X the version, Y the year-month key and Z
                                // the MP value.
                                worksheet.Application.ActiveCell.Offset[0, 22].Value = x.Rfce_4(filename);
                                worksheet.Application.ActiveCell.Offset[0, 23].Value = x.Version(filename);
                                // Y joins INICIO!$C$3 with characters 6-7 of B; 2023 and
                                // "2023-11-02..." give 202311.
                                worksheet.Application.ActiveCell.Offset[0, 24].FormulaLocal = "=INICIO!$C$3 & EXTRAE(B" + count + ",6,2)";
                                worksheet.Application.ActiveCell.Offset[0, 25].Value = x.MP(filename);

                                break;
                            }

                        // The 3.3 case fills the same columns with the _3 readers.
                        case "3.3":
                            {
                                worksheet.Application.ActiveCell.Offset[0, 1].Value = x.Fecha(filename);
                                worksheet.Application.ActiveCell.Offset[0, 2].Value = x.Uuid_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 3].Value = x.Folio(filename);
                                worksheet.Application.ActiveCell.Offset[0, 4].Value = x.Rfcr_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 5].Value = x.Nombrer_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 6].Value = x.Tipoc(filename);
                                worksheet.Application.ActiveCell.Offset[0, 7].Value = x.Moneda(filename);
                                worksheet.Application.ActiveCell.Offset[0, 8].Value = x.Tcambio(filename);
                                worksheet.Application.ActiveCell.Offset[0, 9].Value = x.Desc(filename);
                                worksheet.Application.ActiveCell.Offset[0, 10].Value = x.Subtotal(filename);
                                worksheet.Application.ActiveCell.Offset[0, 11].Value = x.Total(filename);
                                // Same rounded net-amount rule as the 4.0 branch: (subtotal -
                                // discount) * rate to two decimals.
                                worksheet.Application.ActiveCell.Offset[0, 12].FormulaLocal = "=REDONDEAR((K" + count + "-J" + count + ")*I" + count + ",2)";
                                worksheet.Application.ActiveCell.Offset[0, 13].FormulaLocal = "=REDONDEAR(" + Numero(x.IvaTras16_3(filename)) + "*I" + count + ",2)";
                                worksheet.Application.ActiveCell.Offset[0, 14].FormulaLocal = "=REDONDEAR(" + Numero(x.IepsTras_3(filename)) + "*I" + count + ",2)";
                                worksheet.Application.ActiveCell.Offset[0, 15].FormulaLocal = "=REDONDEAR(" + Numero(x.Riva_3(filename)) + "*I" + count + ",2)";
                                worksheet.Application.ActiveCell.Offset[0, 16].FormulaLocal = "=REDONDEAR(" + Numero(x.Risr_3(filename)) + "*I" + count + ",2)";
                                worksheet.Application.ActiveCell.Offset[0, 17].FormulaLocal = "=REDONDEAR(" + Numero(x.Total(filename)) + "*I" + count + ",2)";
                                worksheet.Application.ActiveCell.Offset[0, 18].FormulaLocal = "=(" + Numero(x.Bte_3(filename)) + "*I" + count + ")";
                                worksheet.Application.ActiveCell.Offset[0, 19].FormulaLocal = "=(" + Numero(x.Bt0_3(filename)) + "*I" + count + ")";
                                worksheet.Application.ActiveCell.Offset[0, 20].FormulaLocal = "=(" + Numero(x.Bt8_3(filename)) + "*I" + count + ")";
                                worksheet.Application.ActiveCell.Offset[0, 21].FormulaLocal = "=(" + Numero(x.Bt16_3(filename)) + "*I" + count + ")";
                                worksheet.Application.ActiveCell.Offset[0, 22].Value = x.Rfce_3(filename);
                                worksheet.Application.ActiveCell.Offset[0, 23].Value = x.Version(filename);
                                worksheet.Application.ActiveCell.Offset[0, 24].FormulaLocal = "=INICIO!$C$3 & EXTRAE(B" + count + ",6,2)";
                                worksheet.Application.ActiveCell.Offset[0, 25].Value = x.MP(filename);

                                break;
                            }
                        // An unrecognised version only shows a message; the row keeps the path in
                        // A.
                        default:
                            {
                                MessageBox.Show("Versión no reconocida: " + version);
                                break;
                            }

                    }
                }
            }
            catch (NullReferenceException e)
            {
                // A NullReferenceException stops the batch; later files are skipped and the
                // closing steps still run.
                string s = "SE PRESENTO UN ERROR EN LA CONFIGURACION DEL ARCHIVO:" + e.Message;
                MessageBox.Show(s + "REINICIE LA APLICACION");
            }

            Microsoft.Office.Interop.Excel.Range Fin = worksheet.Application.ActiveCell.Rows;
            string Ult = Fin.Row.ToString();
            // In this layout the final row number goes to Z1.
            worksheet.Range["Z1"].Value = Ult;

            worksheet.Application.StatusBar = "CARGA DE ARCHIVOS XML FINALIZADA";

            // The closing message is shown before the status bar is hidden and the sheet is
            // protected again.
            MessageBox.Show("CARGA DE ARCHIVOS XML CANCELADOS CANCELADOS FINALIZADA", "AVISO DE LA APLICACION");
            worksheet.Application.DisplayStatusBar = false;
            worksheet.Protect("SHEET_PASSWORD");
        }

        /// <summary>
        /// Loads documents through Nnom into columns B:AO, keeping only rows whose type in G is N,
        /// and records the last row in AP1. Search start, cursor movement and closing steps follow
        /// the other loaders.
        /// </summary>
        public void Control_Nominas(OpenFileDialog openFileDialog1)
        {
            Microsoft.Office.Interop.Excel.Worksheet worksheet = Globals.ThisWorkbook.Application.ActiveSheet;

            // TopeCFDIN is the starting row for the upward search in column A.
            int PagaA = Variables.CFDI.TopeCFDIN;


            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Archivos xml|*.xml";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }


            Microsoft.Office.Interop.Excel.Range currentFind = worksheet.Range["A1"];
            // An empty A2 starts writing at row 2; otherwise the batch resumes below the last used
            // cell in A.
            if (worksheet.Range["A2"].Value == null)
            {
                currentFind.Select();
            }
            else
            {
                Excel.Range last = Globals.ThisWorkbook.Application.Range["A" + PagaA].End[Excel.XlDirection.xlUp];
                last.Select();
            }

            // Nnom supplies every value in this method, including the version check.
            Nnom x = new Nnom();

            worksheet.Application.StatusBar = "CARGA DE ARCHIVOS XML EN PROCESO";
            worksheet.Application.DisplayStatusBar = true;
            worksheet.Unprotect("SHEET_PASSWORD");

            try
            {
                foreach (string filename in openFileDialog1.FileNames)
                {
                    // One row down per file, reusing a row when the previous file was rejected.
                    Microsoft.Office.Interop.Excel.Range currentCell = worksheet.Application.ActiveCell.Offset[1, 0];
                    currentCell.Select();
                    worksheet.Application.ActiveCell.Value = filename;
                    int count = worksheet.Application.ActiveCell.Row;

                    // The version from Nnom selects between the _4 and _3 readers.
                    string version = x.Version(filename);

                    switch (version)
                    {
                        case "4.0":
                            {
                                //Datos CFDI 4.0
                                worksheet.Application.ActiveCell.Offset[0, 1].Value = x.UUID(filename);
                                // C holds LugarExp and D the date text that the formula in E
                                // parses.
                                worksheet.Application.ActiveCell.Offset[0, 2].Value = x.LugarExp(filename);
                                worksheet.Application.ActiveCell.Offset[0, 3].Value = x.FechaE(filename);
                                // E takes characters 6-7 of the date text in D as a month number;
                                // "2023-07-15T00:00:00" gives 7.
                                worksheet.Application.ActiveCell.Offset[0, 4].FormulaLocal = "=ENTERO(EXTRAE(D" + count + ",6,2))";
                                worksheet.Application.ActiveCell.Offset[0, 5].Value = x.Folio(filename);
                                worksheet.Application.ActiveCell.Offset[0, 6].Value = x.Tcomp(filename);
                                // Any type other than N deletes the row and moves the selection up
                                // one, so the next file reuses the row.
                                if (worksheet.Application.ActiveCell.Offset[0, 6].Value != "N")
                                {
                                    worksheet.Application.ActiveCell.EntireRow.Delete();
                                    worksheet.Application.ActiveCell.Offset[-1, 0].Select();
                                }
                                else
                                {
                                    worksheet.Application.ActiveCell.Offset[0, 7].Value = x.Rfcr_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 8].Value = x.Nombrer_4(filename);
                                    // J:L hold three totals, then M:AB take the g and e values of
                                    // each P-code reader in pairs.
                                    worksheet.Application.ActiveCell.Offset[0, 9].Value = x.Totalsueldos_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 10].Value = x.Totalsg_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 11].Value = x.Totalse_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 12].Value = x.P001g_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 13].Value = x.P001e_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 14].Value = x.P002g_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 15].Value = x.P002e_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 16].Value = x.P003g_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 17].Value = x.P003e_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 18].Value = x.P021g_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 19].Value = x.P021e_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 20].Value = x.P023g_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 21].Value = x.P023e_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 22].Value = x.P028g_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 23].Value = x.P028e_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 24].Value = x.P029g_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 25].Value = x.P029e_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 26].Value = x.P046g_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 27].Value = x.P046e_4(filename);
                                    // AC gets Tded, followed by six deduction readers in AD:AI in
                                    // the order D002, D001, D004, D010, D011, D009.
                                    worksheet.Application.ActiveCell.Offset[0, 28].Value = x.Tded(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 29].Value = x.D002_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 30].Value = x.D001_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 31].Value = x.D004_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 32].Value = x.D010_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 33].Value = x.D011_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 34].Value = x.D009_4(filename);
                                    // AJ holds Totalcfdi, AK Subsidio_4 and AL the date text that
                                    // AM parses.
                                    worksheet.Application.ActiveCell.Offset[0, 35].Value = x.Totalcfdi(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 36].Value = x.Subsidio_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 37].Value = x.Fechap_4(filename);
                                    // AM returns the month in AL when the first four characters of
                                    // AL equal INICIO!C3, otherwise 0. With AL = "2023-07-31" and
                                    // C3 holding the text 2023 it returns 7. The left side of the
                                    // comparison is text, so a numeric C3 does not match and gives
                                    // 0.
                                    worksheet.Application.ActiveCell.Offset[0, 38].FormulaLocal = "=ENTERO(SI(IZQUIERDA(AL" + count + ",4)=INICIO!C3,EXTRAE(AL" + count + ",6,2),0))";
                                    // AN gets the issuer RFC and AO the version read again from
                                    // the file.
                                    worksheet.Application.ActiveCell.Offset[0, 39].Value = x.Rfce_4(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 40].Value = x.Version(filename);
                                }
                                break;
                            }
                        // The 3.3 case writes the same columns with the _3 readers.
                        case "3.3":
                            {
                                worksheet.Application.ActiveCell.Offset[0, 1].Value = x.UUID(filename);
                                worksheet.Application.ActiveCell.Offset[0, 2].Value = x.LugarExp(filename);
                                worksheet.Application.ActiveCell.Offset[0, 3].Value = x.FechaE(filename);
                                worksheet.Application.ActiveCell.Offset[0, 4].FormulaLocal = "=ENTERO(EXTRAE(D" + count + ",6,2))";
                                worksheet.Application.ActiveCell.Offset[0, 5].Value = x.Folio(filename);
                                worksheet.Application.ActiveCell.Offset[0, 6].Value = x.Tcomp(filename);
                                // Same N-only filter and row reuse as the 4.0 branch.
                                if (worksheet.Application.ActiveCell.Offset[0, 6].Value != "N")
                                {
                                    worksheet.Application.ActiveCell.EntireRow.Delete();
                                    worksheet.Application.ActiveCell.Offset[-1, 0].Select();
                                }
                                else
                                {
                                    worksheet.Application.ActiveCell.Offset[0, 7].Value = x.Rfcr_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 8].Value = x.Nombrer_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 9].Value = x.Totalsueldos_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 10].Value = x.Totalsg_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 11].Value = x.Totalse_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 12].Value = x.P001g_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 13].Value = x.P001e_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 14].Value = x.P002g_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 15].Value = x.P002e_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 16].Value = x.P003g_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 17].Value = x.P003e_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 18].Value = x.P021g_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 19].Value = x.P021e_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 20].Value = x.P023g_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 21].Value = x.P023e_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 22].Value = x.P028g_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 23].Value = x.P028e_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 24].Value = x.P029g_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 25].Value = x.P029e_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 26].Value = x.P046g_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 27].Value = x.P046e_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 28].Value = x.Tded(filename);
                                    // Deduction readers fill AD:AI in the same order as the 4.0
                                    // branch.
                                    worksheet.Application.ActiveCell.Offset[0, 29].Value = x.D002_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 30].Value = x.D001_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 31].Value = x.D004_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 32].Value = x.D010_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 33].Value = x.D011_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 34].Value = x.D009_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 35].Value = x.Totalcfdi(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 36].Value = x.Subsidio_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 37].Value = x.Fechap_3(filename);
                                    // Same month rule as the 4.0 branch, using the absolute
                                    // reference INICIO!$C$3.
                                    worksheet.Application.ActiveCell.Offset[0, 38].FormulaLocal = "=ENTERO(SI(IZQUIERDA(AL" + count + ",4)=INICIO!$C$3,EXTRAE(AL" + count + ",6,2),0))";
                                    worksheet.Application.ActiveCell.Offset[0, 39].Value = x.Rfce_3(filename);
                                    worksheet.Application.ActiveCell.Offset[0, 40].Value = x.Version(filename);
                                }
                                break;
                            }

                        default:
                            {
                                // An unrecognised version leaves only the path in A; this message
                                // differs in wording from the other loaders.
                                MessageBox.Show("Versión no reconocida por el SAT: " + version);
                                break;
                            }

                    }
                }
            }
            catch (NullReferenceException e)
            {
                // A NullReferenceException ends the loop early; later files are not loaded, and
                // the closing steps still run.
                string s = "SE PRESENTO UN ERROR EN LA CONFIGURACION DEL ARCHIVO:" + e.Message;
                MessageBox.Show(s + "REINICIE EL PROGRAMA");
            }

            Microsoft.Office.Interop.Excel.Range Fin = worksheet.Application.ActiveCell.Rows;
            string Ult = Fin.Row.ToString();
            // The final row number is stored as text in AP1, just right of the last data column
            // AO.
            worksheet.Range["AP1"].Value = Ult;

            worksheet.Application.StatusBar = "CARGA DE ARCHIVOS XML FINALIZADA";

            // The payroll message is shown before the status bar is hidden and protection
            // restored.
            MessageBox.Show("CARGA DE ARCHIVOS XML DE NOMINA FINALIZADA", "AVISO DE LA APLICACION");
            worksheet.Application.DisplayStatusBar = false;
            worksheet.Protect("SHEET_PASSWORD");
        }

        /// <summary>
        /// Turns a reader value into text for splicing into formula strings. Null or empty values
        /// come back empty. Text made only of digits, spaces and the characters + - . , e E comes
        /// back unchanged, and anything else becomes "0". For example "1234.56" and "1.2E3" stay,
        /// while "12 USD" becomes "0".
        /// </summary>
        private static string Numero(object valor)
        {
            // Convert.ToString gives an empty string for null, so a missing value takes the early
            // return below.
            string texto = Convert.ToString(valor);
            if (string.IsNullOrEmpty(texto))
            {
                return texto;
            }
            foreach (char c in texto)
            {
                // The scan stops at the first character outside the digits and the listed symbols
                // and returns "0"; only characters are checked, not their order.
                if ((c < '0' || c > '9') && "+-.,eE ".IndexOf(c) < 0)
                {
                    return "0";
                }
            }
            // Reached only when every character passed, so the original text is returned as is.
            return texto;
        }
    }
}
