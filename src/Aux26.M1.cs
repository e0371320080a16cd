/*
 * Builds a summary block on the worksheet reached through h26 by writing Spanish-locale SUMIFS
 * formulas that total columns of the CFDIN sheet. The last data row comes from cell AP1, which is
 * read through h5. Every summed row is filtered on CFDIN column AM: columns C and D keep rows
 * whose AM equals 1, while E and F keep rows whose AM lies strictly between 0 and 2. Rows 13 and
 * 23 are residuals, each a total minus its breakdown rows, and three cells are reset to zero at
 * the end. Because only formulas are written, the results follow later edits to CFDIN without
 * rerunning the method.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Runtime.CompilerServices;

namespace RENRALIN
{
	internal partial class Aux26
	{
		public void M1()
		{
			// lastRow is spliced into the end of every range, and all ranges start at row 2. If
			// AP1 holds 150, ranges read like CFDIN!M2:M150. If AP1 is empty, the fallback "2"
			// shrinks each range to the single row 2.
			string lastRow = h5.Range["AP1"].Value != null ? h5.Range["AP1"].Value.ToString() : "2";
			// FormulaLocal takes the formula in the user's Excel language, which is why the
			// Spanish names SUMAR.SI.CONJUNTO and SUMA are used; the English-only Formula property
			// would not accept them. Cell C5 sums CFDIN column M over rows where AM equals 1, and
			// D5 sums the paired column N.
			h26.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			// Both criteria apply to AM, so a row counts only when 0 < AM < 2. An AM of 1 or 0.5
			// is included, but 0 or 2 is not. Every row that C5 and D5 count (AM = 1) is therefore
			// also counted here.
			h26.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			// Rows 6 to 12 follow the row 5 pattern, each taking the next pair of CFDIN columns:
			// row 6 uses O/P, row 7 Q/R, and so on to row 12 with AA/AB.
			h26.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			// Row 13 is the row 14 total minus rows 5 to 12, holding whatever the total contains
			// beyond the listed column pairs. For example, C14 = 1000 and C5:C12 summing to 900
			// gives C13 = 100. Writing this before row 14 is harmless because Excel recalculates
			// by dependency, not by write order.
			h26.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
			h26.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
			h26.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
			h26.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";
			// Row 14 sums CFDIN K and L under the same AM filters and serves as the base that row
			// 13 subtracts from.
			h26.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			// From row 15 onward only C and E are filled, each from a single source column, so D
			// and F on these rows keep whatever they held. Row 15 sums column AK.
			h26.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			// Rows 17 to 22 take columns AE, AD, AF, AG, AH and AI in that order; AE comes before
			// AD here.
			h26.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			h26.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			// Row 23 mirrors row 13. It takes the row 24 total and subtracts the breakdown in rows
			// 17 to 22, for C and E only.
			h26.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
			h26.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";
			// Row 24 sums CFDIN column AC and is the total that row 23 depends on.
			h26.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",1)";
			h26.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + lastRow + ",CFDIN!AM2:AM" + lastRow + ",\">0\",CFDIN!AM2:AM" + lastRow + ",\"<2\")";
			// These are plain zeros rather than formulas, so they overwrite any earlier value or
			// formula in F26, C29 and C30.
			h26.Range["F26"].Value = 0;
			h26.Range["C29"].Value = 0;
			h26.Range["C30"].Value = 0;
		}
	}
}
