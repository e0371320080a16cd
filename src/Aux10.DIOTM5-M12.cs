/*
 * Fills two columns of the EMPYPROF sheet with formulas that total CFDIR amounts for each value
 * listed in column P, filtered by the number held in EMPYPROF!R1. The eight DIOTMn methods differ
 * only in the number each writes to R1, from 5 to 12; the formula text is identical in all of
 * them. Every formula reads $R$1 as an absolute reference, so the method called last decides what
 * all rows show. The constructor must run first, because it sets nReg1, the last CFDIR row used in
 * every range, and h10, the sheet that receives the formulas.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Linq;

namespace RENRALIN
{
    partial class Aux10
    {
        /// <summary>
        /// Writes Q and R formulas for each row from 5 to the found P row and sets R1 to 5. Both
        /// formulas return 0 when R1 is 0. Otherwise each subtracts one SUMIFS from another, both
        /// keyed on CFDIR column E matching that row's P value.
        /// </summary>
        public void DIOTM5()
        {
            // Application.Range with no sheet qualifier resolves on the active sheet, not on h10,
            // so the end row comes from whichever sheet is active. End(xlUp) behaves like Ctrl+Up
            // pressed at P{nReg1}.
            var dato = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[XlDirection.xlUp];
            // dato[1] is the first cell of dato, so this moves the user's selection to the found
            // cell.
            dato[1].Select();

            // Rows 5 through dato.Row get formulas, the last supplier row found by End(xlUp)
            // included. If column P has nothing from row 5 down, dato.Row is above 5 and the loop
            // writes nothing.
            for (int i = 5; i <= dato.Row; i++)
            {
                // The formulas below carry A1 references built for row i, so their meaning does
                // not depend on which cell is active.
                h10.Range["Q4"].Activate();
                // Both formulas read R1 through $R$1. It is written again with the same value on
                // each pass, and if the loop body never runs, R1 keeps its earlier value.
                h10.Range["R1"].Value = 5;
                // Q subtracts two totals: CFDIR column O where E equals P{i} and L equals R1,
                // minus column M where E equals P{i}, G equals "E" and V equals INICIO!C3 joined
                // with R1. With nReg1 = 500 and i = 5, the ranges are CFDIR!$O$2:$O$500 and so on,
                // and the E criterion is P5. FormulaLocal parses SI and SUMAR.SI.CONJUNTO in the
                // user's Excel language, so the text only parses where those names and the comma
                // separator fit that language.
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                // R has the same shape as Q but sums CFDIR columns P and N instead of O and M,
                // with identical criteria. Every range starts at row 2, so CFDIR row 1 is never
                // counted.
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";

            }
        }
        /// <summary>
        /// Same steps as DIOTM5, with R1 set to 6.
        /// </summary>
        public void DIOTM6()
        {
            // The end row is recomputed on every call from the active sheet, so switching sheets
            // between calls can change how many rows get formulas.
            var dato = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[XlDirection.xlUp];
            dato[1].Select();

            // Rewrites Q and R from row 5 onward, replacing what an earlier DIOTMn call wrote
            // there. The text is unchanged, so only the R1 value differs.
            for (int i = 5; i <= dato.Row; i++)
            {
                h10.Range["Q4"].Activate();
                h10.Range["R1"].Value = 6;
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";

            }
        }

        /// <summary>
        /// Same steps as DIOTM5, with R1 set to 7.
        /// </summary>
        public void DIOTM7()
        {
            var dato = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[XlDirection.xlUp];
            dato[1].Select();
            for (int i = 5; i <= dato.Row; i++)
            {
                h10.Range["Q4"].Activate();
                // Once R1 is 7, every Q and R cell from row 5 down filters on 7, including rows
                // written by earlier calls.
                h10.Range["R1"].Value=7;

                // With R1 = 7 and INICIO!C3 holding text T, the subtracted SUMIFS only counts
                // CFDIR rows whose V value equals T followed by 7.
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString()+ ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                
            }

        }
        /// <summary>
        /// Same steps as DIOTM5, with R1 set to 8.
        /// </summary>
        public void DIOTM8()
        {
            var dato = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[XlDirection.xlUp];
            dato[1].Select();
            for (int i = 5; i <= dato.Row; i++)
            {
                h10.Range["Q4"].Activate();
                // R1 changes only the result of the formulas, not their text, so the Q and R cells
                // written here match those of the other months.
                h10.Range["R1"].Value = 8;
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";

            }
        }
        /// <summary>
        /// Same steps as DIOTM5, with R1 set to 9.
        /// </summary>
        public void DIOTM9()
        {
            var dato = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[XlDirection.xlUp];
            dato[1].Select();
            for (int i = 5; i <= dato.Row; i++)
            {
                h10.Range["Q4"].Activate();
                h10.Range["R1"].Value = 9;
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";

            }
        }

        /// <summary>
        /// Same steps as DIOTM5, with R1 set to 10.
        /// </summary>
        public void DIOTM10()
        {
            var dato = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[XlDirection.xlUp];
            dato[1].Select();
            for (int i = 5; i <= dato.Row; i++)
            {
                h10.Range["Q4"].Activate();
                // With R1 at 10, the V criterion becomes INICIO!C3's text followed by the two
                // characters 1 and 0.
                h10.Range["R1"].Value = 10;
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
            }
        }

        /// <summary>
        /// Same steps as DIOTM5, with R1 set to 11.
        /// </summary>
        public void DIOTM11()
        {
            var dato = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[XlDirection.xlUp];
            dato[1].Select();
            for (int i = 5; i <= dato.Row; i++)
            {
                h10.Range["Q4"].Activate();
                h10.Range["R1"].Value = 11;
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";

            }

        }
        /// <summary>
        /// Same steps as DIOTM5, with R1 set to 12, the highest value any of these methods writes.
        /// </summary>
        public void DIOTM12()
        {
            var dato = Globals.ThisWorkbook.Application.Range["P" + nReg1.ToString()].End[XlDirection.xlUp];
            dato[1].Select();
            for (int i = 5; i <= dato.Row; i++)
            {
                h10.Range["Q4"].Activate();
                // Once R1 is 12, every formula filters CFDIR column L on 12 until another DIOTMn
                // call or the user changes R1.
                h10.Range["R1"].Value = 12;
                h10.Range["Q" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$M$2:$M$" + nReg1.ToString() + ", CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ", CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";
                h10.Range["R" + i.ToString()].FormulaLocal = "=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",P" + i.ToString() + ",CFDIR!$L$2:$L$" + nReg1.ToString() + ",$R$1)-SUMAR.SI.CONJUNTO(CFDIR!$N$2:$N$" + nReg1.ToString() + ",CFDIR!$E$2:$E$" + nReg1.ToString() + ",$P" + i.ToString() + ",CFDIR!$G$2:$G$" + nReg1.ToString() +
                    ",\"E\",CFDIR!$V$2:$V$" + nReg1.ToString() + ",INICIO!$C$3&$R$1))";

            }

        }
        /// <summary>
        /// Sets the state the DIOTMn methods share. nReg1 bounds every CFDIR range and is the row
        /// the column P search starts from, and h10 is the sheet that receives R1 and the formulas.
        /// </summary>
        public Aux10()
        {
            // The methods shown read nReg1 and never look at TopeCFDI again, so the CFDIR bound is
            // the one in effect when the constructor runs.
            nReg1 = Variables.CFDI.TopeCFDI;

            // Sheets are looked up by tab name, so sheets named INICIO and EMPYPROF must exist
            // when an Aux10 is created.
            h1 = Globals.ThisWorkbook.Application.Sheets["INICIO"];
            h10 = Globals.ThisWorkbook.Application.Sheets["EMPYPROF"];
        }
    }
}
