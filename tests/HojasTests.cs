/*
 * Tests the ribbon buttons that each lay out one sheet. Every test opens a fresh workbook, so no
 * layout carries over from one test to the next. Each test then clicks buttons by label and reads
 * cells back: Celda gives a cell's formula text, which for a constant is the constant itself,
 * while Range.Value gives the stored value. Some tests type inputs or answer a dialog first, and
 * the checks cover text, formulas, table arithmetic, protection, locking, panes and number
 * formats.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace RENRALIN.Tests
{
    /// <summary>The Hojas group: each button lays out its sheet.</summary>
    public class HojasTests
    {
        /// <summary>
        /// The arguments are the button label, the sheet expected to be active afterwards, a cell
        /// and its expected formula text; the INTERESES button must leave T10 active, so the label
        /// and the sheet need not match.
        /// </summary>
        [Theory]
        [InlineData("CFDIR", "CFDIR", "Y1", "RFC RECEPTOR")]
        [InlineData("CFDIC", "CFDIC", "Y1", "FECHA CORTA")]
        [InlineData("CFDIN", "CFDIN", "AO1", "VERSION")]
        [InlineData("CFDIP", "CFDIP", "E1", "RFC EMISOR")]
        [InlineData("NOMINAS", "NOMINAS", "B5", "001")]
        [InlineData("RESICO", "RESICO", "AB2", "=C9")]
        [InlineData("ACUMULADOS", "ACUMULADOS", "D3", "=SUMA(D5:D16)")]
        [InlineData("INTERESES", "T10", "B6", "CFDIE COBRADOS")]
        [InlineData("TOPEAF", "TOPEAF", "B2", "175000")]
        public void Each_button_lays_out_its_sheet(string boton, string hoja, string celda, string esperado)
        {
            var libro = Anfitrion.Abre();
            libro.Click(boton);
            Assert.Equal(esperado, libro.Celda(hoja, celda));
            Assert.Equal(hoja, libro.Application.ActiveSheet.Name);
        }

        [Fact]
        public void Tables_T1_to_T5_keep_their_brackets_and_fees()
        {
            var libro = Anfitrion.Abre();
            // T1 must hold the year 2026 in A1, and each later table one year earlier, down to
            // 2022 for T5.
            for (var t = 1; t <= 5; t++)
            {
                libro.Click("T" + t);
                var h = libro.Sheet("T" + t);
                Func<string, int, double> v = (c, r) => Convert.ToDouble(h.Range[c + r].Value);
                Assert.Equal(2027 - t, v("A", 1));
                // Rows 2 to 12 form consecutive brackets: each row's upper limit C is one cent
                // below the next row's lower limit B. The fixed fee D grows by the previous
                // bracket's width times its rate E in percent, so D2 = 0, B2 = 0.01, C2 = 1000.00
                // and E2 = 2 require D3 to be within 0.02 of 19.9998.
                for (var r = 3; r <= 12; r++)
                {
                    Assert.Equal(v("B", r) - 0.01, v("C", r - 1), 2);
                    var cuota = v("D", r - 1) + (v("C", r - 1) - v("B", r - 1)) * v("E", r - 1) / 100;
                    Assert.True(Math.Abs(v("D", r) - cuota) < 0.02, "T" + t + "!D" + r);
                }
            }
        }

        [Fact]
        public void RIF_year_list_finds_each_years_table()
        {
            var libro = Anfitrion.Abre();
            libro.Click("RIF");
            libro.Click("T1"); libro.Click("T2"); libro.Click("T3"); libro.Click("T4"); libro.Click("T5");
            var rif = libro.Sheet("RIF");
            // Each of RIF rows 2 to 6 pairs a year in Z with a table number in AA, and that
            // table's A1 must hold the same year; a numeric 1 in AA still gives the sheet name T1.
            for (var r = 2; r <= 6; r++)
                Assert.Equal(rif.Range["Z" + r].Value, libro.Sheet("T" + rif.Range["AA" + r].Value).Range["A1"].Value);
            Assert.Equal(2026.0, rif.Range["Z2"].Value);
        }

        [Fact]
        public void EMPYPROF_freezes_its_header_rows()
        {
            var libro = Anfitrion.Abre();
            libro.Click("EMPYPROF");
            Assert.Equal("CALCULO DEL PAGO PROVISIONAL MENSUAL", libro.Celda("EMPYPROF", "B1"));
            Assert.Equal(4, libro.Application.ActiveWindow.SplitRow);
            Assert.Equal(true, libro.Application.ActiveWindow.FreezePanes);
            Assert.Equal(3, libro.Application.ActiveCell.Row);
        }

        [Fact]
        public void RENTAS_turns_its_formulas_into_values()
        {
            var libro = Anfitrion.Abre();
            // Inputs are typed before the click so the job has values to copy down its rows.
            libro.Type("CAT2!C7", "1500");
            libro.Type("RENTAS!G3", "ARRENDAMIENTO");
            libro.Type("INICIO!M2", "XAXX010101000");
            libro.Type("INICIO!C2", "2026");
            libro.Click("RENTAS");
            Assert.Equal(1500d, libro.Sheet("RENTAS").Range["BF2"].Value);
            Assert.Equal(1500d, libro.Sheet("RENTAS").Range["BF5001"].Value);
            Assert.Equal("ARRENDAMIENTO", libro.Sheet("RENTAS").Range["BG2"].Value);
            // BJ2 joins INICIO!M2 and INICIO!C2 as text. Celda on BF2 must return the plain
            // constant 1500 rather than a formula, which shows the formulas were replaced by
            // values.
            Assert.Equal("XAXX0101010002026", libro.Sheet("RENTAS").Range["BJ2"].Value);
            Assert.Equal("", libro.Celda("RENTAS", "BJ3"));
            Assert.Equal("1500", libro.Celda("RENTAS", "BF2"));
        }

        [Fact]
        public void ENAJENACION_renames_T9_once()
        {
            var libro = Anfitrion.Abre();
            // The first click must show exactly one message box, captioned AVISO DEL PROGRAMA, and
            // leave a sheet named ENAJENACION DE BIENES; a second click must fail with a
            // COMException.
            Assert.Equal(new[] { "AVISO DEL PROGRAMA" }, Anfitrion.Responde(() => libro.Click("ENAJENACION")));
            Assert.Equal("ENAJENACION DE BIENES", libro.Sheet("ENAJENACION DE BIENES").Name);
            Assert.Throws<COMException>(() => libro.Click("ENAJENACION"));
        }

        [Fact]
        public void INPC_and_TIPOAF_unprotect_with_their_password()
        {
            var libro = Anfitrion.Abre();
            // Both sheets are protected first with the numeric password, so the clicks pass only
            // if each job unprotects the sheet with that password.
            libro.Sheet("INPC").Protect(4954);
            libro.Sheet("TIPOAF").Protect(4954);
            libro.Click("INPC");
            libro.Click("TIPOAF");
            Assert.False(libro.Sheet("INPC").ProtectContents);
            Assert.Equal(false, libro.Sheet("INPC").Range["B59"].Locked);
            Assert.False(libro.Sheet("TIPOAF").ProtectContents);
        }

        [Fact]
        public void TIPOAF_totals_the_INVERSIONES_schedule_by_its_own_types()
        {
            var libro = Anfitrion.Abre();
            libro.Click("TIPOAF");
            Assert.Equal("=SUMAR.SI(INVERSIONES!$I$5:$I$1500,B2,INVERSIONES!$F$5:$F$1500)", libro.Celda("TIPOAF", "E2"));
            Assert.Equal("=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B7,INVERSIONES!$Q$5:$Q$1500)", libro.Celda("TIPOAF", "F7"));
            Assert.Equal("=SUMAR.SI(INVERSIONES!$I$5:$I$1500,$B14,INVERSIONES!$AD$5:$AD$1500)", libro.Celda("TIPOAF", "G14"));
        }

        [Fact]
        public void INVERSIONES_and_DYP_format_their_columns()
        {
            var libro = Anfitrion.Abre();
            libro.Click("INVERSIONES");
            libro.Click("DYP");
            Assert.Equal(true, libro.Sheet("INVERSIONES").Range["M9"].Hidden);
            Assert.Equal("=Suma(F5:F50)", libro.Celda("INVERSIONES", "F3"));
            Assert.Equal("FECHA", libro.Celda("DYP", "B4"));
            Assert.Equal("dd/MM/yyyy", libro.Sheet("DYP").Range["B27"].NumberFormat);
            Assert.Equal("General", libro.Sheet("DYP").Range["A5"].NumberFormat);
        }
    }
}
