/*
 * Builds the DYP register of tax declarations and payments. It sets the formats, links the heading
 * cells to INICIO, and writes headers in row 4. Each entry row 5 to 27 gets a PAGADO formula in Q,
 * and row 3 sums each column. The sheet is then styled with a black title, slate bands in rows 4
 * and 28, and dotted borders over B1:Q28. Finally it unlocks only the entry cells B5:P27 and hides
 * the formulas.
 */
using System;
using Microsoft.Office.Interop.Excel;
using _Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace RENRALIN
{
    class Aux25
    {
        public void CargaDYP()
        {
            //*****************CARGA DECLARACIONES Y PAGOS****************
            _Excel.Worksheet wsh2 = Globals.ThisWorkbook.Application.Sheets["INICIO"];
            _Excel.Worksheet wsh = Globals.ThisWorkbook.Application.Sheets["DYP"];

            wsh.Range["G5:R50,G3:R3"].NumberFormat = "#,##0";
            // string.Format with no placeholders returns the pattern unchanged, so this is the
            // plain dd/MM/yyyy date format.
            wsh.Range["B5:B27"].NumberFormat = string.Format("dd/MM/yyyy"); 
            // Text format keeps entries in C to E as typed, so a period entered as 01 stays 01
            // instead of becoming the number 1.
            wsh.Range["C5:E27"].NumberFormat = "@";

            //***********SE LLENA LA CABECERA*************

            wsh.Range["B1"].Value = "RELACION DE DECLARACIONES Y PAGOS";

            // Linked by formula so the taxpayer heading, and the E2 value from INICIO!B5, track
            // the INICIO sheet.
            wsh.Range["B2"].FormulaLocal = "=INICIO!B2";
            wsh.Range["E2"].FormulaLocal = "=INICIO!B5";
            wsh.Range["B3"].FormulaLocal = "=INICIO!C3";

            wsh.Range["G3"].Value = "SUMATORIAS:>";
            wsh.Range["B4"].Value = "FECHA";
            wsh.Range["C4"].Value = "PERIODO(1-13)";
            wsh.Range["D4"].Value = "TIPO DECL(N-C)";
            wsh.Range["E4"].Value = "L DE CAPTURA";
            wsh.Range["F4"].Value = "FOLIO BANCO";
            wsh.Range["G4"].Value = "FECHA BANCO";
            wsh.Range["H4"].Value = "ISR MES";
            wsh.Range["I4"].Value = "ISR NOMINA";
            wsh.Range["J4"].Value = "ISR RETENIDO";
            wsh.Range["K4"].Value = "IVA MES";
            wsh.Range["L4"].Value = "IVA RETENIDO";
            wsh.Range["M4"].Value = "S-IVA FAVOR";
            wsh.Range["N4"].Value = "SUBSIDIO";
            wsh.Range["O4"].Value = "COMP/SFAVOR";
            wsh.Range["P4"].Value = "REC Y ACT";
            wsh.Range["Q4"].Value = "PAGADO";

            // PAGADO counts a negative ISR (H) or IVA (K) as zero. It adds I, J, L and the
            // surcharges in P, and subtracts the credits in M, N and O. Example: H=-500, I=200,
            // K=1000, L=100, M=300, P=50, others 0 gives 0+200+1000+100-300+50 = 1050. SI is read
            // through FormulaLocal, so it depends on Excel's language naming IF as SI. Each row
            // repeats the pattern with its own row number.
            wsh.Range["Q5"].FormulaLocal = "=SI(H5<0,0,H5)+I5+J5+SI(K5<0,0,K5)+L5-M5-N5-O5+P5";
            wsh.Range["Q6"].FormulaLocal = "=SI(H6<0,0,H6)+I6+J6+SI(K6<0,0,K6)+L6-M6-N6-O6+P6";
            wsh.Range["Q7"].FormulaLocal = "=SI(H7<0,0,H7)+I7+J7+SI(K7<0,0,K7)+L7-M7-N7-O7+P7";
            wsh.Range["Q8"].FormulaLocal = "=SI(H8<0,0,H8)+I8+J8+SI(K8<0,0,K8)+L8-M8-N8-O8+P8";
            wsh.Range["Q9"].FormulaLocal = "=SI(H9<0,0,H9)+I9+J9+SI(K9<0,0,K9)+L9-M9-N9-O9+P9";
            wsh.Range["Q10"].FormulaLocal = "=SI(H10<0,0,H10)+I10+J10+SI(K10<0,0,K10)+L10-M10-N10-O10+P10";
            wsh.Range["Q11"].FormulaLocal = "=SI(H11<0,0,H11)+I11+J11+SI(K11<0,0,K11)+L11-M11-N11-O11+P11";
            wsh.Range["Q12"].FormulaLocal = "=SI(H12<0,0,H12)+I12+J12+SI(K12<0,0,K12)+L12-M12-N12-O12+P12";
            wsh.Range["Q13"].FormulaLocal = "=SI(H13<0,0,H13)+I13+J13+SI(K13<0,0,K13)+L13-M13-N13-O13+P13";
            wsh.Range["Q14"].FormulaLocal = "=SI(H14<0,0,H14)+I14+J14+SI(K14<0,0,K14)+L14-M14-N14-O14+P14";
            wsh.Range["Q15"].FormulaLocal = "=SI(H15<0,0,H15)+I15+J15+SI(K15<0,0,K15)+L15-M15-N15-O15+P15";
            wsh.Range["Q16"].FormulaLocal = "=SI(H16<0,0,H16)+I16+J16+SI(K16<0,0,K16)+L16-M16-N16-O16+P16";
            wsh.Range["Q17"].FormulaLocal = "=SI(H17<0,0,H17)+I17+J17+SI(K17<0,0,K17)+L17-M17-N17-O17+P17";
            wsh.Range["Q18"].FormulaLocal = "=SI(H18<0,0,H18)+I18+J18+SI(K18<0,0,K18)+L18-M18-N18-O18+P18";
            wsh.Range["Q19"].FormulaLocal = "=SI(H19<0,0,H19)+I19+J19+SI(K19<0,0,K19)+L19-M19-N19-O19+P19";
            wsh.Range["Q20"].FormulaLocal = "=SI(H20<0,0,H20)+I20+J20+SI(K20<0,0,K20)+L20-M20-N20-O20+P20";
            wsh.Range["Q21"].FormulaLocal = "=SI(H21<0,0,H21)+I21+J21+SI(K21<0,0,K21)+L21-M21-N21-O21+P21";
            wsh.Range["Q22"].FormulaLocal = "=SI(H22<0,0,H22)+I22+J22+SI(K22<0,0,K22)+L22-M22-N22-O22+P22";
            wsh.Range["Q23"].FormulaLocal = "=SI(H23<0,0,H23)+I23+J23+SI(K23<0,0,K23)+L23-M23-N23-O23+P23";
            wsh.Range["Q24"].FormulaLocal = "=SI(H24<0,0,H24)+I24+J24+SI(K24<0,0,K24)+L24-M24-N24-O24+P24";
            wsh.Range["Q25"].FormulaLocal = "=SI(H25<0,0,H25)+I25+J25+SI(K25<0,0,K25)+L25-M25-N25-O25+P25";
            wsh.Range["Q26"].FormulaLocal = "=SI(H26<0,0,H26)+I26+J26+SI(K26<0,0,K26)+L26-M26-N26-O26+P26";
            wsh.Range["Q27"].FormulaLocal = "=SI(H27<0,0,H27)+I27+J27+SI(K27<0,0,K27)+L27-M27-N27-O27+P27";

            // Each sum spans rows 5 to 27, the same rows that carry PAGADO formulas. Adding entry
            // rows means widening these ranges and extending the Q formulas together.
            wsh.Range["H3"].FormulaLocal = "=SUMA(H5:H27)";
            wsh.Range["I3"].FormulaLocal = "=SUMA(I5:I27)";
            wsh.Range["J3"].FormulaLocal = "=SUMA(J5:J27)";
            wsh.Range["K3"].FormulaLocal = "=SUMA(K5:K27)";
            wsh.Range["L3"].FormulaLocal = "=SUMA(L5:L27)";
            wsh.Range["M3"].FormulaLocal = "=SUMA(M5:M27)";
            wsh.Range["N3"].FormulaLocal = "=SUMA(N5:N27)";
            wsh.Range["O3"].FormulaLocal = "=SUMA(O5:O27)";
            wsh.Range["P3"].FormulaLocal = "=SUMA(P5:P27)";
            wsh.Range["Q3"].FormulaLocal = "=SUMA(Q5:Q27)";

            //************FORMATO A LA CABECERA****************

            wsh.Range["B1:G1,B2:D2,E2:G2"].MergeCells = true;
            // B1 and E2 are the top-left cells of merged blocks, where the merged content and
            // alignment live.
            wsh.Range["B1,E2,G3,B4:Q4"].HorizontalAlignment = _Excel.XlHAlign.xlHAlignCenter;
            wsh.Range["B2,B3"].HorizontalAlignment = _Excel.XlHAlign.xlHAlignLeft;
            wsh.Range["B:T"].ColumnWidth = 14;

            wsh.Range["E2"].Font.Size = 9;
            wsh.Range["B1"].Interior.Color = _Excel.XlRgbColor.rgbBlack;
            wsh.Range["B1"].Font.Color = _Excel.XlRgbColor.rgbWhite;

            wsh.Range["E2,H3:Q3"].Interior.Color = _Excel.XlRgbColor.rgbLightSteelBlue;
            // Row 28 closes the 23 entry rows with the same band style as the header row 4.
            wsh.Range["B4:Q4,B28:Q28"].Interior.Color = _Excel.XlRgbColor.rgbLightSlateGray;
            wsh.Range["B4:Q4,B28:Q28"].Font.Color = _Excel.XlRgbColor.rgbWhite;

            _Excel.Range Rng = wsh.Range["B1:Q28"];
            _Excel.Borders Brdr = Rng.Borders;
            Brdr.LineStyle = _Excel.XlLineStyle.xlDot;
            Brdr.Weight = _Excel.XlBorderWeight.xlHairline;

            // Column Q is left out of the unlocked range, so the computed PAGADO cells cannot be
            // overwritten while the sheet is protected. The header rows and the totals in row 3
            // stay locked as well.
            wsh.Range["B5:P27"].Locked = false;

            //******OCULTA FORMULAS**********
            wsh.Range["B2:D2,E2:G2,B3,H3:Q3,Q5:Q27"].FormulaHidden = true;
        }
    }
}
