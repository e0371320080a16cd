/*
 * Reads single values out of payment-receipt XML files, one method per value, each taking a file
 * path. There are two parallel families: the `_4` readers use the version 4 comprobante and
 * Pagos20 namespaces, and the `_3` readers use the version 3 comprobante and Pagos namespaces. A
 * few readers (`Foliop`, `Fechaexpp`, `Versionp`) ignore namespaces and read the root element's
 * attributes directly. No state is shared and no call order is needed: every call loads and parses
 * the file again. A caller reading many fields from one file therefore parses it once per field.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RENRALIN
{
    /// <summary>
    /// Stateless reader with no fields. Each method is self-contained, so any method can be called
    /// on any path in any order. XML read with the wrong family's namespaces matches no elements,
    /// because the element names must match namespace and local name together.
    /// </summary>
    class Npagos
    {
        
        /// <summary>
        /// Reads the `Folio` attribute of the root element, whatever the root's name or namespace,
        /// so it works for documents of either version. A missing attribute gives an empty string.
        /// A missing file or malformed XML makes `XDocument.Load` throw, and nothing here catches
        /// that.
        /// </summary>
        public string Foliop(string ruta)
        {
            // Carga el archivo XML
            XDocument doc = XDocument.Load(ruta);

            // Obtiene el namespace raíz del documento
            XNamespace nsRoot = doc.Root.GetDefaultNamespace();

            // Obtiene el folio de la raíz del documento, si existe
            string folio = doc.Root.Attribute("Folio")?.Value;

            // Devuelve el folio o una cadena vacía si no se encontró
            return folio ?? string.Empty;
        }

        /// <summary>
        /// Returns the `Rfc` of the first `Receptor` under a version 4 `Comprobante` root. There is
        /// no try block, so a wrong-version document, a missing `Receptor` or a missing `Rfc`
        /// throws to the caller instead of yielding a default.
        /// </summary>
        public string Rfcrp_4(string ruta)
        {
            XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
            XDocument xdoc = XDocument.Load(ruta);

            // `Attributes("Rfc")` collects the attribute from every matching `Receptor` in
            // document order. `ElementAt(0)` takes the first of them and throws
            // `ArgumentOutOfRangeException` when the sequence is empty.
            var rfcreceptor = xdoc.Elements(comprobante + "Comprobante")
                                  .Elements(comprobante + "Receptor")
                                  .Attributes("Rfc").ElementAt(0).Value;

            return rfcreceptor;
        }

        /// <summary>
        /// Same path and failure behaviour as `Rfcrp_4`, but for the `Emisor` element. An empty
        /// result throws rather than returning an empty string.
        /// </summary>
        public string Rfcep_4(string ruta)
        {
            XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
            XDocument xdoc = XDocument.Load(ruta);

            var rfcemisor = xdoc.Elements(comprobante + "Comprobante")
                                  .Elements(comprobante + "Emisor")
                                  .Attributes("Rfc").ElementAt(0).Value;

            return rfcemisor;
        }

        /// <summary>
        /// Returns the root's `Fecha` attribute as raw text, with no date parsing, and is
        /// namespace-independent like `Foliop`. A missing attribute gives an empty string, while
        /// load errors propagate.
        /// </summary>
        public string Fechaexpp(string ruta)
        {
            // Carga el archivo XML
            XDocument doc = XDocument.Load(ruta);

            // Obtiene el namespace raíz del documento
            XNamespace nsRoot = doc.Root.GetDefaultNamespace();

            // Obtiene la fecha de la raíz del documento, si existe
            string folio = doc.Root.Attribute("Fecha")?.Value;

            // Devuelve la fecha o una cadena vacía si no se encontró
            return folio ?? string.Empty;
        }

        /// <summary>
        /// Returns the `FechaPago` text from the payment complement. It returns the string "0"
        /// instead of a date when anything fails, so callers must check for that sentinel before
        /// parsing the result as a date.
        /// </summary>
        public string Fechapagop_4(string ruta)
        {
            try
            {

                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);

                // The path goes Comprobante → Complemento → Pagos → Pago. With several `Pago`
                // elements, the result is the attribute of the first `Pago` in document order that
                // carries `FechaPago`.
                var fechaPago = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Pago")
                                      .Attributes("FechaPago").ElementAt(0).Value;

                return fechaPago;
            }
            catch
            {
                // Reached on a load failure, a missing element or attribute anywhere on the path,
                // or a version 3 document read with these namespaces.
                return "0";
            }
        }

        /// <summary>
        /// Reads `Monto` from the first `Pago` that carries it and converts it to double. Unlike
        /// most numeric readers here it has no try block, so a missing attribute or unparsable text
        /// throws to the caller.
        /// </summary>
        public double Montop_4(string ruta)
        {
            XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
            XDocument xdoc = XDocument.Load(ruta);

            var monto = xdoc.Elements(comprobante + "Comprobante")
                                  .Elements(comprobante + "Complemento")
                                  .Elements(pago20 + "Pagos")
                                  .Elements(pago20 + "Pago")
                                  .Attributes("Monto").ElementAt(0).Value;

            // With the invariant culture, "1500.75" parses to 1500.75 no matter which culture the
            // machine runs under. Text that is not a number throws `FormatException`.
            return Convert.ToDouble(monto, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the `MonedaP` text from the first `Pago` carrying it. It has no fallback, so
        /// absence throws just as in `Montop_4`.
        /// </summary>
        public string Monedap_4(string ruta)
        {
            XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
            XDocument xdoc = XDocument.Load(ruta);

            var monedap = xdoc.Elements(comprobante + "Comprobante")
                                  .Elements(comprobante + "Complemento")
                                  .Elements(pago20 + "Pagos")
                                  .Elements(pago20 + "Pago")
                                  .Attributes("MonedaP").ElementAt(0).Value;

            return monedap;
        }

        /// <summary>
        /// Returns `TipoCambioP` as a double, or 0 on any failure. A returned 0 therefore cannot be
        /// told apart from an absent exchange rate.
        /// </summary>
        public double Tcambiop_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);

                // Because `Attributes` spans all `Pago` elements, this may take the rate from a
                // later `Pago` if the first one lacks `TipoCambioP`. For example, if Pago A has no
                // rate and Pago B has 17.5, the result is 17.5 even though `Montop_4` reads A's
                // amount.
                var tcambio = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Pago")
                                      .Attributes("TipoCambioP").ElementAt(0).Value;

                return Convert.ToDouble(tcambio, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads from `Totales`, a child of `Pagos` and a sibling of the `Pago` elements, rather
        /// than from any individual `Pago`.
        /// </summary>
        public double Base16p_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);

                var base16 = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalTrasladosBaseIVA16").ElementAt(0).Value;

                // Parsed with invariant culture, as in the other numeric readers.
                return Convert.ToDouble(base16, CultureInfo.InvariantCulture);
            }
            catch
            {
                // A missing `Totales`, a missing attribute, unparsable text and a load failure all
                // collapse to 0, the same value as a genuine zero total.
                return 0;
            }
        }

        /// <summary>
        /// Same pattern as `Base16p_4`, reading the `TotalTrasladosImpuestoIVA16` attribute of
        /// `Totales`. Absence or failure gives 0.
        /// </summary>
        public double Ivatras16p_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);



                var iva16 = xdoc.Elements(comprobante + "Comprobante")
                                   .Elements(comprobante + "Complemento")
                                   .Elements(pago20 + "Pagos")
                                   .Elements(pago20 + "Totales")
                                   .Attributes("TotalTrasladosImpuestoIVA16").ElementAt(0).Value;

                return Convert.ToDouble(iva16, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads `TotalTrasladosBaseIVA8` from `Totales`. As with the other totals readers, any
        /// failure returns 0.
        /// </summary>
        public double Base8p_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);


                var base8 = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalTrasladosBaseIVA8").ElementAt(0).Value;

                return Convert.ToDouble(base8, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads `TotalTrasladosImpuestoIVA8` from `Totales`. Any failure returns 0.
        /// </summary>
        public double Ivatras8p_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);



                var iva8 = xdoc.Elements(comprobante + "Comprobante")
                                   .Elements(comprobante + "Complemento")
                                   .Elements(pago20 + "Pagos")
                                   .Elements(pago20 + "Totales")
                                   .Attributes("TotalTrasladosImpuestoIVA8").ElementAt(0).Value;
                return Convert.ToDouble(iva8, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads `TotalTrasladosBaseIVA0` from `Totales`. An absent attribute and a zero-valued one
        /// both return 0.
        /// </summary>
        public double Base0p_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);



                var base0 = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalTrasladosBaseIVA0").ElementAt(0).Value;

                return Convert.ToDouble(base0, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads `TotalTrasladosBaseIVAExento` from `Totales`. Any failure returns 0.
        /// </summary>
        public double BaseExentop_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);



                var baseexenta = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalTrasladosBaseIVAExento").ElementAt(0).Value;

                return Convert.ToDouble(baseexenta, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads `TotalRetencionesIEPS` from `Totales`. Any failure returns 0.
        /// </summary>
        public double RetIEPSp_4(string ruta)
        {        
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
            XDocument xdoc = XDocument.Load(ruta);

       
                
                var retieps = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalRetencionesIEPS").ElementAt(0).Value;

                return Convert.ToDouble(retieps, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads `TotalRetencionesISR` from `Totales`. Any failure returns 0.
        /// </summary>
        public double RetISRp_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);


                var retisr = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalRetencionesISR").ElementAt(0).Value;


                return Convert.ToDouble(retisr, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads `TotalRetencionesIVA` from `Totales`. Any failure returns 0.
        /// </summary>
        public double RetIVAp_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);


                var retiva = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalRetencionesIVA").ElementAt(0).Value;


                return Convert.ToDouble(retiva, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the root's `Version` attribute, or an empty string if it is absent, without
        /// checking namespaces. It can therefore be read before the caller knows which of the `_3`
        /// or `_4` families matches the file.
        /// </summary>
        public string Versionp(string ruta)
        {
            // Carga el archivo XML
            XDocument doc = XDocument.Load(ruta);

            // Obtiene el namespace raíz del documento
            XNamespace nsRoot = doc.Root.GetDefaultNamespace();

            // Obtiene la versión de la raíz del documento, si existe
            string version = doc.Root.Attribute("Version")?.Value;

            // Devuelve la versión o una cadena vacía si no se encontró
            return version ?? string.Empty;
        }

        /*LEYENDO 3.3*/

        public string Rfcrp_3(string ruta)
        {
            // Version 3 counterpart of `Rfcrp_4`: only the comprobante namespace differs. With no
            // try block, a version 4 file read here throws instead of returning a default.
            XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
            XDocument xdoc = XDocument.Load(ruta);

            var rfcreceptor = xdoc.Elements(comprobante + "Comprobante")
                                  .Elements(comprobante + "Receptor")
                                  .Attributes("Rfc").ElementAt(0).Value;

            return rfcreceptor;
        }

        /// <summary>
        /// Version 3 counterpart of `Rfcep_4`. Throws if the file is not a version 3 `Comprobante`
        /// or has no `Emisor` `Rfc`.
        /// </summary>
        public string Rfcep_3(string ruta)
        {
            XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
            XDocument xdoc = XDocument.Load(ruta);

            var rfcemisor = xdoc.Elements(comprobante + "Comprobante")
                                  .Elements(comprobante + "Emisor")
                                  .Attributes("Rfc").ElementAt(0).Value;

            return rfcemisor;
        }

        /// <summary>
        /// Unlike `Fechaexpp`, this requires the root to be a version 3 `Comprobante`. A root in
        /// another namespace yields an empty sequence, and `ElementAt(0)` then throws.
        /// </summary>
        public string Fechaexpp_3(string ruta)
        {
            XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
            XDocument xdoc = XDocument.Load(ruta);

            var fechaexpp = xdoc.Elements(comprobante + "Comprobante")
                                   .Attributes("Fecha").ElementAt(0).Value;

            return fechaexpp; 
        }

        /// <summary>
        /// The complement path is read in the Pagos 1.0 namespace that a version 3 CFDI carries.
        /// Any mismatch lands in the catch and returns "0".
        /// </summary>
        public string Fechapagop_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);

                // As in the version 4 reader, the first `Pago` carrying `FechaPago` supplies the
                // value when there are several.
                var fechaPago = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Pago")
                                      .Attributes("FechaPago").ElementAt(0).Value;

                return fechaPago;
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Version 3 counterpart of `Montop_4`, with no try block, so a missing `Monto` or
        /// unparsable text throws.
        /// </summary>
        public double Montop_3(string ruta)
        {
            XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
            XDocument xdoc = XDocument.Load(ruta);

            var monto = xdoc.Elements(comprobante + "Comprobante")
                                  .Elements(comprobante + "Complemento")
                                  .Elements(pago20 + "Pagos")
                                  .Elements(pago20 + "Pago")
                                  .Attributes("Monto").ElementAt(0).Value;

            // Parsed with invariant culture.
            return Convert.ToDouble(monto, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Version 3 counterpart of `Monedap_4`. Absence of `MonedaP` throws.
        /// </summary>
        public string Monedap_3(string ruta)
        {
            XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
            XDocument xdoc = XDocument.Load(ruta);

            var monedap = xdoc.Elements(comprobante + "Comprobante")
                                  .Elements(comprobante + "Complemento")
                                  .Elements(pago20 + "Pagos")
                                  .Elements(pago20 + "Pago")
                                  .Attributes("MonedaP").ElementAt(0).Value;

            return monedap;
        }

        /// <summary>
        /// Returns `TipoCambioP` from the first version 3 `Pago` carrying it, or 0 on any failure,
        /// including when the file is version 4.
        /// </summary>
        public double Tcambiop_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);

                var tcambio = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Pago")
                                      .Attributes("TipoCambioP").ElementAt(0).Value;

                return Convert.ToDouble(tcambio, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads `TotalTrasladosBaseIVA16` from a `Totales` element in the version 3 Pagos
        /// namespace. Any failure, including the element being absent, returns 0.
        /// </summary>
        public double Base16p_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);

                var base16 = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalTrasladosBaseIVA16").ElementAt(0).Value;

                return Convert.ToDouble(base16, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Version 3 counterpart of `Ivatras16p_4`. Any failure returns 0.
        /// </summary>
        public double Ivatras16p_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);

                var iva16 = xdoc.Elements(comprobante + "Comprobante")
                                   .Elements(comprobante + "Complemento")
                                   .Elements(pago20 + "Pagos")
                                   .Elements(pago20 + "Totales")
                                   .Attributes("TotalTrasladosImpuestoIVA16").ElementAt(0).Value;

                return Convert.ToDouble(iva16, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Version 3 counterpart of `Base8p_4`. Any failure returns 0.
        /// </summary>
        public double Base8p_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);

                var base8 = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalTrasladosBaseIVA8").ElementAt(0).Value;

                return Convert.ToDouble(base8, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Version 3 counterpart of `Ivatras8p_4`. Any failure returns 0.
        /// </summary>
        public double Ivatras8p_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);

                var iva8 = xdoc.Elements(comprobante + "Comprobante")
                                   .Elements(comprobante + "Complemento")
                                   .Elements(pago20 + "Pagos")
                                   .Elements(pago20 + "Totales")
                                   .Attributes("TotalTrasladosImpuestoIVA8").ElementAt(0).Value;
                return Convert.ToDouble(iva8, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Version 3 counterpart of `Base0p_4`. Any failure returns 0.
        /// </summary>
        public double Base0p_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);

                var base0 = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalTrasladosBaseIVA0").ElementAt(0).Value;

                return Convert.ToDouble(base0, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Version 3 counterpart of `BaseExentop_4`. Any failure returns 0.
        /// </summary>
        public double BaseExentop_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);

                var baseexenta = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalTrasladosBaseIVAExento").ElementAt(0).Value;

                return Convert.ToDouble(baseexenta, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Version 3 counterpart of `RetIEPSp_4`. Any failure returns 0.
        /// </summary>
        public double RetIEPSp_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
            XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
            XDocument xdoc = XDocument.Load(ruta);



                var retieps = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalRetencionesIEPS").ElementAt(0).Value;

                return Convert.ToDouble(retieps, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Version 3 counterpart of `RetISRp_4`. Any failure returns 0.
        /// </summary>
        public double RetISRp_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);


                var retisr = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalRetencionesISR").ElementAt(0).Value;


                return Convert.ToDouble(retisr, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Version 3 counterpart of `RetIVAp_4`. Any failure returns 0.
        /// </summary>
        public double RetIVAp_3(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";
                XDocument xdoc = XDocument.Load(ruta);


                var retiva = xdoc.Elements(comprobante + "Comprobante")
                                      .Elements(comprobante + "Complemento")
                                      .Elements(pago20 + "Pagos")
                                      .Elements(pago20 + "Totales")
                                      .Attributes("TotalRetencionesIVA").ElementAt(0).Value;


                return Convert.ToDouble(retiva, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts the `DoctoRelacionado` elements in a version 4 payment complement. A missing path
        /// just gives an empty sequence and a count of 0 without throwing.
        /// </summary>
        public int DoctoRelacionadop_4(string ruta)
        {
            try
            {
                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/4";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos20";
                XDocument xdoc = XDocument.Load(ruta);

                var docRelacionados = xdoc.Elements(comprobante + "Comprobante")
                              .Elements(comprobante + "Complemento")
                              .Elements(pago20 + "Pagos")
                              .Elements(pago20 + "Pago")
                              .Elements(pago20 + "DoctoRelacionado");

                // The count spans every `Pago`. For example, two `Pago` elements with 3 and 2
                // related documents give 5, not the count for a single payment.
                int numDoctoRelacionados = docRelacionados.Count();

                return numDoctoRelacionados;
            }
            catch
            {
                // Only `Load` failures (missing file, malformed XML) reach here, so 0 means either
                // no related documents or an unreadable file.
                return 0;
            }
        }

        /// <summary>
        /// Version 3 counterpart of `DoctoRelacionadop_4`. A version 4 file read here finds no
        /// matching elements and returns 0 rather than failing.
        /// </summary>
        public int DoctoRelacionadop_3(string ruta)

        {

            try
            {


                XNamespace comprobante = @"http://www.sat.gob.mx/cfd/3";
                XNamespace pago20 = @"http://www.sat.gob.mx/Pagos";

                XDocument xdoc = XDocument.Load(ruta);


                var docRelacionados = xdoc.Elements(comprobante + "Comprobante")
                               .Elements(comprobante + "Complemento")
                               .Elements(pago20 + "Pagos")
                               .Elements(pago20 + "Pago")
                               .Elements(pago20 + "DoctoRelacionado");
                // Counts across all version 3 `Pago` elements in the same way, so one `Pago` with
                // 4 related documents returns 4.
                int numDoctoRelacionados = docRelacionados.Count();

                return numDoctoRelacionados;
            }
            catch
            {
                return 0;
            }
        }
    }
}
