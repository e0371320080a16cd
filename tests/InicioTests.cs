/*
 * Tests the CFDIE layout and the term check that runs as the workbook starts, each on a fresh
 * workbook.
 */
using System;
using ExcelHost;
using Xunit;

namespace RENRALIN.Tests
{
    public class InicioTests
    {
        [Fact]
        public void CFDIE_lays_out_the_sheet()
        {
            var libro = Anfitrion.Abre();
            libro.Click("CFDIE");
            var h = libro.Sheet("CFDIE");
            Assert.Equal("RUTA ARCHIVO", libro.Celda("CFDIE", "A1"));
            Assert.Equal("NUM CFDIs", libro.Celda("CFDIE", "AF1"));
            Assert.Equal("#0.0000", h.Range["I7"].NumberFormat);
            Assert.Equal(false, h.Range["B2"].Locked);
            Assert.Equal(false, h.Range["B5000"].Locked);
            // Rows 2 to 5000 of column B are left open for input, and row 5001 is locked again.
            Assert.Equal(true, h.Range["B5001"].Locked);
            Assert.Equal(true, h.Range["AF5000"].FormulaHidden);
        }

        [Fact]
        public void Past_its_term_the_workbook_closes_and_runs_no_job()
        {
            Workbook libro = null;
            // The hook runs after the assembly loads and before any host item starts, moving Hoy
            // one day past Max; Responde answers the notice shown at startup.
            var avisos = Anfitrion.Responde(() => libro = Anfitrion.Abre(asm =>
            {
                var vigencia = asm.GetType("RENRALIN.Variables+Vigencia");
                var max = (DateTime)vigencia.GetProperty("Max").GetValue(null);
                vigencia.GetProperty("Hoy").SetValue(null, max.AddDays(1));
            }));
            Assert.Equal(new[] { "AVISO DEL PROGRAMA" }, avisos);
            Assert.True(libro.Closed);
            // Once the workbook is closed, any click fails in the host's control lookup, and A1
            // stays empty because no job ran.
            Assert.Throws<InvalidOperationException>(() => libro.Click("CFDIE"));
            Assert.Null(libro.Sheet("CFDIE").Range["A1"].Value);
        }
    }
}
