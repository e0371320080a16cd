namespace RENRALIN
{
    internal partial class Aux26
    {
        public void M3()
        {
            string resp = h5.Range["AP1"].Value != null ? h5.Range["AP1"].Value.ToString() : "2";
            
            h26.Range["C5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["D5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!M2:M" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F5"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!N2:N" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["D6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!O2:O" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F6"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!P2:P" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["D7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Q2:Q" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F7"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!R2:R" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["D8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!S2:S" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F8"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!T2:T" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["D9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!U2:U" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F9"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!V2:V" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["D10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!W2:W" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F10"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!X2:X" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["D11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Y2:Y" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F11"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!Z2:Z" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["D12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AA2:AA" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F12"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AB2:AB" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C13"].FormulaLocal = "=C14-SUMA(C5:C12)";
            h26.Range["D13"].FormulaLocal = "=D14-SUMA(D5:D12)";
            h26.Range["E13"].FormulaLocal = "=E14-SUMA(E5:E12)";
            h26.Range["F13"].FormulaLocal = "=F14-SUMA(F5:F12)";
            h26.Range["C14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["D14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!K2:K" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F14"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!L2:L" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E15"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AK2:AK" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E17"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AE2:AE" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E18"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AD2:AD" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E19"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AF2:AF" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E20"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AG2:AG" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E21"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AH2:AH" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E22"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AI2:AI" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["C23"].FormulaLocal = "=C24-SUMA(C17:C22)";
            h26.Range["E23"].FormulaLocal = "=E24-SUMA(E17:E22)";
            h26.Range["C24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + resp + ",CFDIN!AM2:AM" + resp + ",3)";
            h26.Range["E24"].FormulaLocal = "=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC" + resp + ",CFDIN!AM2:AM" + resp + ",\">0\",CFDIN!AM2:AM" + resp + ",\"<4\")";
            h26.Range["F26"].Value = 0;
            h26.Range["C29"].Value = 0;
            h26.Range["C30"].Value = 0;
        }
    }
}
