/*
 * Tests the monthly calculations, where the month picked in the Mes drop-down decides which column
 * each Calcular button fills. Each test opens a fresh workbook, types inputs, picks a month by its
 * three-letter label and checks formula text through Celda.
 */
using System;
using Xunit;

namespace RENRALIN.Tests
{
    /// <summary>The Mensual group: the month picked in Mes drives each calculation.</summary>
    public class MensualTests
    {
        private static readonly string[] Meses = { "ENE", "FEB", "MAR", "ABR", "MAY", "JUN", "JUL", "AGO", "SEP", "OCT", "NOV", "DIC" };

        [Fact]
        public void Each_month_fills_its_own_column()
        {
            var libro = Anfitrion.Abre();
            libro.Type("INICIO!C3", "2026");
            libro.Type("CFDIN!AP1", "40");
            // For month n the column is the letter n places after B, so ENE fills C and DIC fills
            // N.
            for (var n = 1; n <= 12; n++)
            {
                libro.Pick("Mes", Meses[n - 1]);
                libro.Click("Calcular NOMINAS");
                libro.Click("Calcular RESICO");
                libro.Click("Calcular EMPYPROF");
                var col = ((char)('B' + n)).ToString();
                // The CFDIN ranges end at row 40, the value typed into CFDIN!AP1, and the month
                // number n is the criterion.
                Assert.Equal("=SUMAR.SI.CONJUNTO(CFDIN!AC2:AC40,CFDIN!AM2:AM40," + n + ")", libro.Celda("NOMINAS", "C24"));
                Assert.Contains("$L$5000,\"" + n + "\",", (string)libro.Celda("RESICO", col + "5"));
                // RESICO row 10 accumulates from January: C10 is just =C9, and for MAR (n = 3) E10
                // is =SUMA(C9:E9).
                Assert.Equal(n == 1 ? "=C9" : "=SUMA(C9:" + col + "9)", libro.Celda("RESICO", col + "10"));
                Assert.Contains("$L$5000,\"" + n + "\",", (string)libro.Celda("EMPYPROF", col + "6"));
                Assert.DoesNotContain("CFDIR", (string)libro.Celda("RESICO", col + "31"));
                Assert.Contains("SUMAR.SI.CONJUNTO(CFDIC!$N$2:$N$5000,", (string)libro.Celda("EMPYPROF", col + "42"));
                Assert.Contains("DECIMAL(" + col + "27/" + col + "26*100,2)", (string)libro.Celda("EMPYPROF", "B27"));
            }
        }

        [Fact]
        public void NOMINAS_December_weighs_its_own_quotients()
        {
            var libro = Anfitrion.Abre();
            libro.Click("NOMINAS");
            libro.Pick("Mes", "DIC");
            libro.Click("Calcular NOMINAS");
            Assert.Equal("=SI(B26 >= B27, 0.53, 0.47)", libro.Celda("NOMINAS", "F26"));
            Assert.Equal(false, libro.Sheet("NOMINAS").Range["B27"].Locked);
            Assert.Equal(false, libro.Sheet("NOMINAS").Range["E29"].Locked);
        }

        [Fact]
        public void DIOT_fills_every_RFC_typed_down_to_the_last()
        {
            var libro = Anfitrion.Abre();
            libro.Click("EMPYPROF");
            libro.Type("EMPYPROF!P5", "AAA010101AAA");
            libro.Pick("Mes", "MAR");
            libro.Click("DIOT");
            Assert.StartsWith("=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$O$2:$O$5000,CFDIR!$E$2:$E$5000,P5,", (string)libro.Celda("EMPYPROF", "Q5"));

            libro.Type("EMPYPROF!P6", "BBB020202BB1");
            libro.Click("DIOT");
            // After a second RFC is typed into P6 and DIOT runs again, R1 must hold 3, the number
            // of the MAR picked earlier, which the formulas test against zero; row 7, with nothing
            // in P7, must stay empty.
            Assert.Equal(3.0, libro.Sheet("EMPYPROF").Range["R1"].Value);
            Assert.StartsWith("=SI($R$1=0,0,SUMAR.SI.CONJUNTO(CFDIR!$P$2:$P$5000,CFDIR!$E$2:$E$5000,P6,", (string)libro.Celda("EMPYPROF", "R6"));
            Assert.Equal("", libro.Celda("EMPYPROF", "Q7"));
        }
    }
}
