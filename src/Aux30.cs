using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RENRALIN
{
    /// <summary>
    /// Sets up the TOPEAF sheet, which holds one row per fiscal year with its N and H caps.
    /// </summary>
    class Aux30
    {
        //Hoja donde se registran los topes anuales
        readonly Excel.Worksheet h30 = Globals.ThisWorkbook.Application.Sheets["TOPEAF"];

        /// <summary>
        /// Rewrites headings, years, caps and formats on every call, so values typed into rows 2 to
        /// 16 by hand are overwritten.
        /// </summary>
        public void CargaTOPES()
        {
            h30.Application.ActiveWindow.Zoom = 120;
            // The sheet must be unprotected before the writes below. This method never protects it
            // again.
            h30.Unprotect("XXXX"); //Desprotege la hoja 30

            // "####" shows the year without a thousands separator, so 2011 does not appear as
            // 2,011.
            h30.Range["A2:A17"].NumberFormat = "####"; //Columna A formato numerico para el ejercicio
            h30.Range["B2:B17,C2:C17"].NumberFormat = "#,###"; //Columnas B y C formato moneda sin decimales

            h30.Range["A1"].Value = "EJERCICIO";
            h30.Range["B1"].Value = "MONTO N";
            h30.Range["C1"].Value = "MONTO H";

            h30.Range["A2"].Value = "2011";
            h30.Range["A3"].Value = "2012";
            h30.Range["A4"].Value = "2013";
            h30.Range["A5"].Value = "2014";
            h30.Range["A6"].Value = "2015";
            h30.Range["A7"].Value = "2016";
            h30.Range["A8"].Value = "2017";
            h30.Range["A9"].Value = "2018";
            h30.Range["A10"].Value = "2019";
            h30.Range["A11"].Value = "2020";
            h30.Range["A12"].Value = "2021";
            h30.Range["A13"].Value = "2022";
            h30.Range["A14"].Value = "2023";
            h30.Range["A15"].Value = "2024";
            h30.Range["A16"].Value = "2025";
            // Row 17 is left blank for a new year. The formats above and the borders through row
            // 19 already cover it, so a new row added there needs no extra formatting.
            h30.Range["A17"].Value = ""; //Este renglon es el que se usa para nuevo tope, no se llena

            h30.Range["B2"].Value = "175000"; //Tope 2011 Nomina
            h30.Range["B3"].Value = "175000"; //Tope 2012 Nomina
            h30.Range["B4"].Value = "175000"; //Tope 2013 Nomina
            h30.Range["B5"].Value = "130000"; //Tope 2014 Nomina
            h30.Range["B6"].Value = "130000"; //Tope 2015 Nomina
            h30.Range["B7"].Value = "175000"; //Tope 2016 Nomina
            h30.Range["B8"].Value = "175000"; //Tope 2017 Nomina
            h30.Range["B9"].Value = "175000"; //Tope 2018 Nomina
            h30.Range["B10"].Value = "175000"; //Tope 2019 Nomina
            h30.Range["B11"].Value = "175000"; //Tope 2020 Nomina
            h30.Range["B12"].Value = "175000"; //Tope 2021 Nomina
            h30.Range["B13"].Value = "175000"; //Tope 2022 Nomina
            h30.Range["B14"].Value = "175000"; //Tope 2023 Nomina
            h30.Range["B15"].Value = "175000"; //Tope 2024 Nomina
            h30.Range["B16"].Value = "175000"; //Tope 2025 Nomina

            // Column C is filled only from 2017 (row 8). C2:C7 are not written, so they keep
            // whatever they already hold.
            h30.Range["C8"].Value = "250000"; //Tope 2017 Honorarios
            h30.Range["C9"].Value = "250000"; //Tope 2018 Honorarios
            h30.Range["C10"].Value = "250000"; //Tope 2019 Honorarios
            h30.Range["C11"].Value = "250000"; //Tope 2020 Honorarios
            h30.Range["C12"].Value = "250000"; //Tope 2021 Honorarios
            h30.Range["C13"].Value = "250000"; //Tope 2022 Honorarios
            h30.Range["C14"].Value = "250000"; //Tope 2023 Honorarios
            h30.Range["C15"].Value = "250000"; //Tope 2024 Honorarios
            h30.Range["C16"].Value = "250000"; //Tope 2025 Honorarios

            //Formato de encabezados en fondo azul acero claro y centrado
            h30.Range["A1:C1,A20:C20"].Interior.Color = Excel.XlRgbColor.rgbLightSteelBlue;
            // A20:C20 becomes one merged cell with the header colour. No value is written to it
            // here.
            h30.Range["A20:C20"].MergeCells = true;
            h30.Range["A1:C1"].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

            //Agregar bordes a  rangos
            var Rango = h30.Range["A1:C19"];
            // Dotted hairline borders are drawn on A1:C19, which includes the spare row 17 and the
            // empty rows 18 and 19.
            Excel.Borders BordesRango = Rango.Borders;
            BordesRango.LineStyle = Excel.XlLineStyle.xlDot;
            BordesRango.Weight = Excel.XlBorderWeight.xlHairline;
        }
    }
}
