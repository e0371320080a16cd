/*
 * Fills the RENTAS sheet's BF and BG columns for rows 2 through TopeCFDI+1 with formulas chosen by
 * the CFDI version, then copies and pastes them as values so the results stay fixed; column BJ
 * gets the same treatment.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace RENRALIN
{
    partial class Aux11
    {
        public void CargaRentas()
        {
            nReg1 = Variables.CFDI.TopeCFDI;

            h11.Range["BF2:BG" + (nReg1 + 1).ToString()].ClearContents();
            for (int cl1 = 2; cl1 <= nReg1 + 1; cl1++)
            {
                switch (Variables.CFDI.Version)
                {
                    case "33":
                        h11.Range["BF" + cl1].Formula = "=CAT2!G5";
                        h11.Range["BG" + cl1].Formula = "=$G$3";
                        // With nReg1 = 3, rows end as BF2 =CAT2!G5, BF3 =BC3-BC2+BF2, BF4
                        // =BC4-BC3+BF3, a running total.
                        h11.Range["BF3:BF" + (nReg1 + 1)].Formula = "=BC3-BC2+BF2";
                        h11.Range["BG3:BG" + (nReg1 + 1)].Formula = "=$G$3";
                        break;
                    case "40":
                        h11.Range["BF" + cl1].Formula = "=CAT2!C7";
                        h11.Range["BG" + cl1].Formula = "=$G$3";
                        break;
                }
            }

            h11.Range["BF2:BG" + (nReg1 + 1).ToString()].Select();
            Globals.ThisWorkbook.Application.Selection.Copy();
            // Pasting values replaces the formulas with their current results.
            Globals.ThisWorkbook.Application.Selection.PasteSpecial(Excel.XlPasteType.xlPasteValues);
            h11.Range["BJ2:BJ" + (nReg1+1).ToString()].ClearContents();
            // Only BJ2 gets a formula, so the rest of BJ stays empty before the paste.
            h11.Range["BJ2"].Formula = "=INICIO!$M$2&INICIO!$C$2";
            h11.Range["BJ2:BJ" + (nReg1 + 1).ToString()].Select();
            Globals.ThisWorkbook.Application.Selection.Copy();
            Globals.ThisWorkbook.Application.Selection.PasteSpecial(Excel.XlPasteType.xlPasteValues);
        }
    }
}
