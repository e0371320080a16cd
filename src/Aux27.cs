/*
 * Fills the worksheet named INPC with a year-by-month grid: column A holds the years, row 1 holds
 * the month numbers 1 to 12, and the cell where a year row meets a month column holds that month's
 * figure. The constructor looks up the sheet once and keeps it in a field. CargaINPC then
 * unprotects the sheet, sets the number format, writes every label and value, and unlocks the
 * cells left for later entry. Only rows 54 to 59 get figures from this code; in rows 2 to 53 it
 * writes just the year, so the monthly cells there keep whatever the sheet already held.
 */
#pragma warning disable 1591

namespace RENRALIN {
    
    /// <summary>
    /// Holds no state besides the sheet reference, so one instance can run CargaINPC any number of
    /// times and each run writes the same cells with the same values.
    /// </summary>
    internal class Aux27 {
/// <summary>
/// Resolved in the constructor and used by every write in CargaINPC, so the sheet must exist when
/// the instance is created.
/// </summary>
private Microsoft.Office.Interop.Excel.Worksheet h27;

        /// <summary>
        /// The lookup is by sheet name through the running workbook's Sheets collection, so
        /// constructing this class fails if no sheet is named INPC.
        /// </summary>
        public Aux27() {
            h27 = Globals.ThisWorkbook.Application.Sheets["INPC"];
        }

        public void CargaINPC(){

            // The writes below change cell values, formats and Locked flags, so this comes first;
            // on a protected sheet they would be rejected. The method does not protect the sheet
            // again.
            h27.Unprotect(Password: 4954);
            // Formats the whole month block, rows 2 to 60, to four decimals ahead of the writes,
            // so values such as 110.21 show as 110.2100. Row 60 gets the format even though
            // nothing below writes to it.
            h27.Range["B2:M60"].NumberFormat = "0.0000";
            
            var nombrehoja = "INPC";
            h27.Name = nombrehoja;
            h27.Range["A1"].Value = "AÑO/MES";
            // Years in rows 2 to 53 are written as text, while from row 54 on they are numbers.
            // Code that matches a year against column A may see both kinds. Row r holds year 1967
            // + r, so row 2 is 1969 and row 53 is 2020.
            h27.Range["A2"].Value = "1969";
            h27.Range["A3"].Value = "1970";
            h27.Range["A4"].Value = "1971";
            h27.Range["A5"].Value = "1972";
            h27.Range["A6"].Value = "1973";
            h27.Range["A7"].Value = "1974";
            h27.Range["A8"].Value = "1975";
            h27.Range["A9"].Value = "1976";
            h27.Range["A10"].Value = "1977";
            h27.Range["A11"].Value = "1978";
            h27.Range["A12"].Value = "1979";
            h27.Range["A13"].Value = "1980";
            h27.Range["A14"].Value = "1981";
            h27.Range["A15"].Value = "1982";
            h27.Range["A16"].Value = "1983";
            h27.Range["A17"].Value = "1984";
            h27.Range["A18"].Value = "1985";
            h27.Range["A19"].Value = "1986";
            h27.Range["A20"].Value = "1987";
            h27.Range["A21"].Value = "1988";
            h27.Range["A22"].Value = "1989";
            h27.Range["A23"].Value = "1990";
            h27.Range["A24"].Value = "1991";
            h27.Range["A25"].Value = "1992";
            h27.Range["A26"].Value = "1993";
            h27.Range["A27"].Value = "1994";
            h27.Range["A28"].Value = "1995";
            h27.Range["A29"].Value = "1996";
            h27.Range["A30"].Value = "1997";
            h27.Range["A31"].Value = "1998";
            h27.Range["A32"].Value = "1999";
            h27.Range["A33"].Value = "2000";
            h27.Range["A34"].Value = "2001";
            h27.Range["A35"].Value = "2002";
            h27.Range["A36"].Value = "2003";
            h27.Range["A37"].Value = "2004";
            h27.Range["A38"].Value = "2005";
            h27.Range["A39"].Value = "2006";
            h27.Range["A40"].Value = "2007";
            h27.Range["A41"].Value = "2008";
            h27.Range["A42"].Value = "2009";
            h27.Range["A43"].Value = "2010";
            h27.Range["A44"].Value = "2011";
            h27.Range["A45"].Value = "2012";
            h27.Range["A46"].Value = "2013";
            h27.Range["A47"].Value = "2014";
            h27.Range["A48"].Value = "2015";
            h27.Range["A49"].Value = "2016";
            h27.Range["A50"].Value = "2017";
            h27.Range["A51"].Value = "2018";
            h27.Range["A52"].Value = "2019";
            h27.Range["A53"].Value = "2020";
            // Month headers are text too. Column B is month 1 and column M is month 12, so a cell
            // such as E57 is April 2024 and holds 134.3360.
            h27.Range["B1"].Value = "1";
            h27.Range["C1"].Value = "2";
            h27.Range["D1"].Value = "3";
            h27.Range["E1"].Value = "4";
            h27.Range["F1"].Value = "5";
            h27.Range["G1"].Value = "6";
            h27.Range["H1"].Value = "7";
            h27.Range["I1"].Value = "8";
            h27.Range["J1"].Value = "9";
            h27.Range["K1"].Value = "10";
            h27.Range["L1"].Value = "11";
            h27.Range["M1"].Value = "12";
            // From here each year is written as a number in column A, followed by its twelve
            // monthly figures in B to M.
            h27.Range["A54"].Value = 2021;
            h27.Range["B54"].Value = 110.2100;
            h27.Range["C54"].Value = 110.9070;
            h27.Range["D54"].Value = 111.8240;
            h27.Range["E54"].Value = 112.1900;
            h27.Range["F54"].Value = 112.4190;
            h27.Range["G54"].Value = 113.0180;
            h27.Range["H54"].Value = 113.6820;
            h27.Range["I54"].Value = 113.8990;
            h27.Range["J54"].Value = 114.6010;
            h27.Range["K54"].Value = 115.5610;
            h27.Range["L54"].Value = 116.8840;
            h27.Range["M54"].Value = 117.3080;
            h27.Range["A55"].Value = 2022;
            h27.Range["B55"].Value = 118.0020;
            h27.Range["C55"].Value = 118.9810;
            h27.Range["D55"].Value = 120.1590;
            h27.Range["E55"].Value = 120.8090;
            h27.Range["F55"].Value = 121.0220;
            h27.Range["G55"].Value = 122.0440;
            h27.Range["H55"].Value = 122.9480;
            h27.Range["I55"].Value = 123.8030;
            h27.Range["J55"].Value = 124.5710;
            h27.Range["K55"].Value = 125.2760;
            h27.Range["L55"].Value = 125.9970;
            h27.Range["M55"].Value = 126.4780;
            h27.Range["A56"].Value = 2023;
            h27.Range["B56"].Value = 127.3360;
            h27.Range["C56"].Value = 128.0460;
            h27.Range["D56"].Value = 128.3890;
            h27.Range["E56"].Value = 128.3630;
            h27.Range["F56"].Value = 128.0840;
            h27.Range["G56"].Value = 128.2140;
            h27.Range["H56"].Value = 128.8320;
            h27.Range["I56"].Value = 129.5450;
            h27.Range["J56"].Value = 130.1200;
            h27.Range["K56"].Value = 130.6090;
            h27.Range["L56"].Value = 131.4450;
            h27.Range["M56"].Value = 132.3730;
            h27.Range["A57"].Value = 2024;
            h27.Range["B57"].Value = 133.5550;
            h27.Range["C57"].Value = 133.6810;
            h27.Range["D57"].Value = 134.0650;
            h27.Range["E57"].Value = 134.3360;
            h27.Range["F57"].Value = 134.0870;
            h27.Range["G57"].Value = 134.5940;
            h27.Range["H57"].Value = 136.0030;
            h27.Range["I57"].Value = 136.0130;
            h27.Range["J57"].Value = 136.0800;
            h27.Range["K57"].Value = 136.8280;
            h27.Range["L57"].Value = 137.4240;
            h27.Range["M57"].Value = 137.9490;
            h27.Range["A58"].Value = 2025;
            h27.Range["B58"].Value = 138.3430;
            h27.Range["C58"].Value = 138.7260;
            h27.Range["D58"].Value = 139.1610;
            h27.Range["E58"].Value = 139.6200;
            h27.Range["F58"].Value = 140.0120;
            h27.Range["G58"].Value = 140.4050;
            h27.Range["H58"].Value = 140.7800;
            h27.Range["I58"].Value = 140.8670;
            h27.Range["J58"].Value = 141.1970;
            h27.Range["K58"].Value = 141.7080;
            h27.Range["L58"].Value = 142.6450;
            // Unlike the other months of 2025, M58 gets 1.0, and the unlock at the end leaves it
            // editable.
            h27.Range["M58"].Value = 1.0;
            // Row 59 gets its year and 1 in every month column. These are the cells unlocked at
            // the end.
            h27.Range["A59"].Value = 2026;
            h27.Range["B59"].Value = 1;
            h27.Range["C59"].Value = 1;
            h27.Range["D59"].Value = 1;
            h27.Range["E59"].Value = 1;
            h27.Range["F59"].Value = 1;
            h27.Range["G59"].Value = 1;
            h27.Range["H59"].Value = 1;
            h27.Range["I59"].Value = 1;
            h27.Range["J59"].Value = 1;
            h27.Range["K59"].Value = 1;
            h27.Range["L59"].Value = 1;
            h27.Range["M59"].Value = 1;
            
             // Centres the header row from A to AM, wider than the thirteen columns used here, so
             // headers in any column up to AM are centred as well.
             h27.Range["A1:AM1"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            
             // The Locked flag only has an effect while the sheet is protected. Clearing it on
             // B59:M59 and M58 keep these cells editable once protection is back on, so users can
             // enter the 2026 monthly figures and the December 2025 one.
             h27.Range["B59:M59"].Locked = false;
             h27.Range["M58"].Locked = false;

        }
        
    }
    
}

#pragma warning restore 1591
