/*
 * Drives the workbook through the host helper. Each import opens a fresh workbook, selects a CFDI
 * sheet and clicks its import button while the file dialog is answered with sample XML paths; the
 * test then reads the cells back. Rows are found by matching column A against those same paths, so
 * most checks do not depend on where a file landed. Most tests also check the counter cell in row
 * 1 and that the sheet ends protected. The last two tests cover a comma-decimal culture and a
 * dialog answered with no files.
 */
using System.Linq;
using ExcelHost;
using Xunit;

namespace RENRALIN.Tests
{
    /// <summary>The CFDI group: each button imports the XML files picked in the dialog into its sheet.</summary>
    public class CfdiTests
    {
        /// <summary>
        /// Maps bare sample names to the paths the dialog receives; with no names the array is
        /// empty.
        /// </summary>
        private static string[] Archivos(params string[] nombres) => nombres.Select(Anfitrion.Datos).ToArray();

        /// <summary>
        /// Clicks the sheet before its button so the import runs on that sheet. The messages raised
        /// during the click come back through the out parameter.
        /// </summary>
        private static Workbook Importa(string hoja, string boton, out string[] avisos, params string[] nombres)
        {
            var libro = Anfitrion.Abre();
            libro.Click(hoja);
            // ToArray keeps the messages shown during this one click, so later clicks on the same
            // workbook do not add to them.
            avisos = Anfitrion.Responde(() => libro.Click(boton), Archivos(nombres)).ToArray();
            return libro;
        }

        /// <summary>The row of the sheet whose column A holds the file, 0 when the import dropped it.</summary>
        private static int Fila(Workbook libro, string hoja, string archivo)
        {
            var h = libro.Sheet(hoja);
            // Searches rows 2 to 21, skipping the header row. Column A is compared with the full
            // path from Datos, not the bare name.
            return Enumerable.Range(2, 20).FirstOrDefault(r => h.Range["A" + r].Value == Anfitrion.Datos(archivo));
        }

        [Fact]
        public void Expedidos_imports_issued_CFDIs()
        {
            // Seven files are picked, including one the import drops and one that is not a CFDI.
            var libro = Importa("CFDIE", "Expedidos", out var avisos,
                "ingreso40.xml", "egreso40.xml", "pago40.xml", "ingreso33.xml", "pago33.xml", "traslado40.xml", "nocfdi.xml");
            // Cells may hold numbers, so values go through Convert.ToString before being compared
            // with strings.
            string C(string columna, int fila) => System.Convert.ToString(libro.Celda("CFDIE", columna + fila));

            var r = Fila(libro, "CFDIE", "ingreso40.xml");
            // Amounts are written as formulas scaled by column I. O is the net base, (M − N) × I,
            // which for this file is (10000 − 500) × I.
            Assert.Equal(new[] { "BBB020202BB1", "I", "10000", "500", "=(M" + r + "-N" + r + ")*I" + r, "=1520*I" + r, "=1013.33*I" + r, "=950*I" + r, "=(9500*I" + r + ")", "AAA010101AAA" },
                new[] { C("E", r), C("G", r), C("M", r), C("N", r), C("O", r), C("P", r), C("R", r), C("S", r), C("X", r), C("Y", r) });
            r = Fila(libro, "CFDIE", "egreso40.xml");
            Assert.Equal(new[] { "=610*I" + r, "=(1000*I" + r + ")", "=(2000*I" + r + ")" }, new[] { C("Q", r), C("U", r), C("X", r) });
            r = Fila(libro, "CFDIE", "pago40.xml");
            Assert.Equal(new[] { "6800", "5000", "1000", "AAA010101AAA", "2026-02-09T12:00:00", "2" }, new[] { C("J", r), C("O", r), C("U", r), C("Y", r), C("Z", r), C("AF", r) });
            r = Fila(libro, "CFDIE", "ingreso33.xml");
            Assert.Equal(new[] { "USD", "20.5", "=16*I" + r, "=30*I" + r, "DDD040404DD1" }, new[] { C("H", r), C("I", r), C("P", r), C("Q", r), C("E", r) });
            r = Fila(libro, "CFDIE", "pago33.xml");
            Assert.Equal(new[] { "MXN", "2320", "0", "AAA010101AAA", "2021-07-02T12:00:00", "1" }, new[] { C("H", r), C("J", r), C("U", r), C("Y", r), C("Z", r), C("AF", r) });
            // A row of 0 means the traslado file never reached the sheet.
            Assert.Equal(0, Fila(libro, "CFDIE", "traslado40.xml"));
            r = Fila(libro, "CFDIE", "nocfdi.xml");
            // The non-CFDI file still gets a row, but column B stays empty.
            Assert.Equal("", C("B", r));
            // The counter holds the last filled row: six rows kept, written to rows 2 to 7.
            Assert.Equal("7", libro.Celda("CFDIE", "AB1"));
            // Exactly two messages are expected, in this order.
            Assert.Equal(new[] { "", "AVISO DE LA APLICACION" }, avisos);
            Assert.True(libro.Sheet("CFDIE").ProtectContents);
        }

        [Fact]
        public void Recibidos_imports_received_CFDIs_below_the_rows_there()
        {
            var libro = Importa("CFDIR", "Recibidos", out _, "ingreso40.xml");
            // The second import runs on the same workbook, so it must go below the existing row
            // rather than overwrite it.
            Anfitrion.Responde(() => libro.Click("Recibidos"), Archivos("pago40.xml"));
            Assert.Equal(2, Fila(libro, "CFDIR", "ingreso40.xml"));
            Assert.Equal(3, Fila(libro, "CFDIR", "pago40.xml"));
            Assert.Equal("AAA010101AAA", libro.Celda("CFDIR", "E2"));
            Assert.Equal("BBB020202BB1", libro.Celda("CFDIR", "Y2"));
            Assert.Equal("BBB020202BB1", libro.Celda("CFDIR", "Y3"));
            // Two rows are filled (2 and 3), so the counter reads 3.
            Assert.Equal("3", libro.Celda("CFDIR", "AB1"));
            Assert.True(libro.Sheet("CFDIR").ProtectContents);
        }

        [Fact]
        public void Cancelados_imports_cancelled_CFDIs_with_the_base_net_of_discount()
        {
            var libro = Importa("CFDIC", "Cancelados", out _, "ingreso40.xml", "egreso40.xml");
            var r = Fila(libro, "CFDIC", "ingreso40.xml");
            Assert.Equal("500", libro.Celda("CFDIC", "J" + r));
            Assert.Equal("10000", libro.Celda("CFDIC", "K" + r));
            // The base nets the discount in J out of the subtotal in K, then rounds to two
            // decimals: (10000 − 500) × I.
            Assert.Equal("=REDONDEAR((K" + r + "-J" + r + ")*I" + r + ",2)", libro.Celda("CFDIC", "M" + r));
            Assert.Equal("AAA010101AAA", libro.Celda("CFDIC", "W" + r));
            r = Fila(libro, "CFDIC", "egreso40.xml");
            Assert.Equal("=(1000*I" + r + ")", libro.Celda("CFDIC", "S" + r));
            // This sheet keeps its counter in Z1; two rows give 3.
            Assert.Equal("3", libro.Celda("CFDIC", "Z1"));
            Assert.True(libro.Sheet("CFDIC").ProtectContents);
        }

        [Fact]
        public void Nomina_imports_payroll_CFDIs_only()
        {
            var libro = Importa("CFDIN", "Nomina", out _, "nomina40.xml", "ingreso40.xml", "nomina33.xml");
            string C(string columna, int fila) => System.Convert.ToString(libro.Celda("CFDIN", columna + fila));
            var r = Fila(libro, "CFDIN", "nomina40.xml");
            Assert.Equal(new[] { "CCC030303CC1", "15000", "14000", "1000", "14000", "1000", "2500", "2000", "500", "12500", "0", "2026-01-31", "AAA010101AAA", "4.0" },
                new[] { C("H", r), C("J", r), C("K", r), C("L", r), C("M", r), C("P", r), C("AC", r), C("AD", r), C("AE", r), C("AJ", r), C("AK", r), C("AL", r), C("AN", r), C("AO", r) });
            r = Fila(libro, "CFDIN", "nomina33.xml");
            Assert.Equal(new[] { "EEE050505EE1", "5000", "300", "200", "3.3" }, new[] { C("H", r), C("M", r), C("AE", r), C("AK", r), C("AO", r) });
            // The non-payroll file is skipped, so the two payroll files fill rows 2 and 3 and AP1
            // reads 3.
            Assert.Equal(0, Fila(libro, "CFDIN", "ingreso40.xml"));
            Assert.Equal("3", libro.Celda("CFDIN", "AP1"));
            Assert.True(libro.Sheet("CFDIN").ProtectContents);
        }

        [Fact]
        public void Amounts_keep_their_decimal_point_under_a_comma_culture()
        {
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so any culture-dependent formatting would show
            // up in the formulas and numbers below.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var libro = Importa("CFDIE", "Expedidos", out _, "ingreso40.xml", "pago40.xml");
                var nominas = Importa("CFDIN", "Nomina", out _, "nomina40.xml");
                // The rows are hard-coded because each import here starts from a fresh workbook
                // and fills rows in pick order.
                Assert.Equal(new[] { "=1520*I2", "=(9500*I2)", "6800" },
                    new[] { libro.Celda("CFDIE", "P2"), libro.Celda("CFDIE", "X2"), System.Convert.ToString(libro.Celda("CFDIE", "J3")) });
                Assert.Equal(new[] { "15000", "14000" }, new[] { System.Convert.ToString(nominas.Celda("CFDIN", "J2")), System.Convert.ToString(nominas.Celda("CFDIN", "M2")) });
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
        }

        [Fact]
        public void Cancelling_the_dialog_writes_nothing()
        {
            // With no names given, the dialog gets no files.
            var libro = Importa("CFDIE", "Expedidos", out var avisos);
            Assert.Empty(avisos);
            Assert.Null(libro.Sheet("CFDIE").Range["A2"].Value);
            Assert.Null(libro.Sheet("CFDIE").Range["AB1"].Value);
            // Nothing is written, and the sheet is left unprotected.
            Assert.False(libro.Sheet("CFDIE").ProtectContents);
        }
    }
}
