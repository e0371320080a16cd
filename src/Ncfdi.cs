/*
 * Reads single values out of a CFDI invoice XML file named by its path, one public method per
 * value, returning strings, doubles or a formatted exchange rate. Every method loads and parses
 * the whole file again and keeps nothing between calls, so calls are independent and may come in
 * any order, at the cost of one parse per value read. Root attributes are read by bare name, so
 * those readers serve both layouts, while methods ending in _4 or _3 build element names from the
 * cfd/4 or cfd/3 namespace and find nothing in a file of the other layout. Absent values give an
 * empty string or 0, but only the readers wrapped in try/catch also turn load and conversion
 * errors into 0; the others let them propagate.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using System.Globalization;

namespace RENRALIN
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of files. Each _3 method matches the _4
    /// method of the same name except for the namespace URI its element names are built from.
    /// </summary>
    class Ncfdi
    {
        //CFDI 4.0
        public String Fecha(string ruta)
        {
            // A missing file or malformed XML throws here, and nothing in this method catches it,
            // so the exception reaches the caller.
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            // Unprefixed XML attributes belong to no namespace, so the lookup by local name works
            // whatever namespace the root element is in; a missing attribute gives null through
            // the ?. operator instead of throwing.
            string Fecha = doc.Root.Attribute("Fecha")?.Value;
            
            // Null becomes an empty string, so callers cannot tell an absent Fecha from an empty
            // one.
            return Fecha ?? string.Empty;

        }
        public String Uuid_4(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/4";
            XNamespace ns1 = "http://www.sat.gob.mx/TimbreFiscalDigital";
            
            // Descendants finds a Complemento at any depth, but the stamp must be its direct child
            // in the TimbreFiscalDigital namespace. The string cast turns an absent UUID attribute
            // into null instead of throwing.
            var UUID = from mainNode in doc.Descendants(ns + "Complemento").Elements(ns1 + "TimbreFiscalDigital")
                       select (string)mainNode.Attribute("UUID");
            // Only the first stamp in document order is used; with no stamp, FirstOrDefault gives
            // null, which the next line turns into an empty string.
            var Uuid = UUID.FirstOrDefault();
            return Uuid ?? string.Empty;
        }
        public String Folio(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            // Same root-attribute lookup as Fecha; an absent Folio gives an empty string.
            string Folio = doc.Root.Attribute("Folio")?.Value;
            return Folio ?? string.Empty;
        }
        public String Rfcr_4(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/4";
            
            // The first Receptor in document order anywhere in the file is used, as long as it is
            // in the cfd/4 namespace; a cfd/3 file gives an empty string here rather than an
            // error.
            var RFCR = from CFDI in doc.Descendants(ns + "Receptor")
                       select (string)CFDI.Attribute("Rfc");
            var Rfcr = RFCR.FirstOrDefault();
            return Rfcr ?? string.Empty;
        }
        public String Rfce_4(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/4";
            
            // Same pattern as Rfcr_4, applied to the first cfd/4 Emisor element.
            var RFCE = from CFDI in doc.Descendants(ns + "Emisor")
                       select (string)CFDI.Attribute("Rfc");
            var Rfce = RFCE.FirstOrDefault();
            return Rfce ?? string.Empty;
        }
        public String Nombrer_4(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/4";
            
            // Reads Nombre from the first cfd/4 Receptor; an absent attribute or element gives an
            // empty string.
            var NOMBRER = from CFDI in doc.Descendants(ns + "Receptor")
                          select (string)CFDI.Attribute("Nombre");
            var Nombrer = NOMBRER.FirstOrDefault();
            return Nombrer ?? string.Empty;
        }
        public String Nombree_4(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/4";
            
            // Reads Nombre from the first cfd/4 Emisor, in the same way as Rfce_4.
            var NOMBREE = from CFDI in doc.Descendants(ns + "Emisor")
                          select (string)CFDI.Attribute("Nombre");
            var Nombree = NOMBREE.FirstOrDefault();
            return Nombree ?? string.Empty;
        }
        public String Regimen_4(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/4";
            
            // Reads RegimenFiscal from the first cfd/4 Emisor; the code is returned as text, not
            // parsed.
            var REGIMEN = from CFDI in doc.Descendants(ns + "Emisor")
                          select (string)CFDI.Attribute("RegimenFiscal");
            var Regimen = REGIMEN.FirstOrDefault();
            return Regimen ?? string.Empty;
        }
        public String Tipoc(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            // Same root-attribute lookup as Fecha; the type code is returned as raw text.
            string Tipoc = doc.Root.Attribute("TipoDeComprobante")?.Value;
            return Tipoc ?? string.Empty;
        }
        public String Moneda(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            // Same root-attribute lookup as Fecha; the currency code is returned unchanged.
            string Moneda = doc.Root.Attribute("Moneda")?.Value;
            return Moneda ?? string.Empty;
        }
        public String Tcambio(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            string Tcambio = doc.Root.Attribute("TipoCambio")?.Value;

            // NumberStyles.Any with the invariant culture takes a dot as decimal point and also
            // allows signs, surrounding spaces, thousands commas and exponents, so "1,234.5"
            // parses as 1234.5. A missing attribute passes null, which simply fails the parse.
            if (decimal.TryParse(Tcambio, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal tipocambio))
            {
                // The custom format drops trailing zeros and keeps at most five decimals:
                // "17.250000" becomes "17.25", "20.1234567" becomes "20.12346" and "1.000000"
                // becomes "1".
                string tcambioSinDecimales = tipocambio.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture);
                return tcambioSinDecimales;
            }
            else
            {
                // An absent or unparsable rate becomes the text "1.0", which differs in form from
                // the "1" that a parsed rate of one produces above.
                return "1.0";
            }
        }
        public Double Subtotal(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            string SubT = doc.Root.Attribute("SubTotal")?.Value;
            
            // Parsed as in Tcambio but to a double; a missing or unreadable SubTotal reads as 0
            // and cannot be told apart from a real zero.
            if (double.TryParse(SubT, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double subtotal))
            {
                return subtotal;
            }
            else
            {
                return 0;
            }
        }
        public Double Desc(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            string Dsc = doc.Root.Attribute("Descuento")?.Value;
            
            // An absent Descuento gives 0, the same as an explicit zero discount.
            if (double.TryParse(Dsc, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double desc))
            {
                return desc;
            }
            else
            {
                return 0;
            }
        }
        public Double IvaTras16_4(string ruta)
        {
            // The try also covers evaluation of the query, because LINQ queries are deferred and
            // this one only runs in the foreach below. A missing file, malformed XML, a matching
            // Traslado without Importe, or non-numeric text therefore all return 0.
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // The path starts at the document, so the root must be a cfd/4 Comprobante, and
                // only the invoice-level Impuestos is searched, not the per-Concepto ones. The
                // rate must be the exact text "0.160000"; a value written "0.16" does not match.
                var xmlTraslados = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Impuestos").Elements(ns4 + "Traslados").Elements(ns4 + "Traslado")
                                   where (string)x.Attribute("TasaOCuota") == "0.160000" && (string)x.Attribute("Impuesto") == "002"
                                   select x.Attribute("Importe").Value;
                // The loop returns on its first item, so only the first matching Traslado counts;
                // unlike IepsTras_4, further rows with the same rate are not added.
                foreach (var Traslado in xmlTraslados)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                // Reached when no Traslado matches the rate and tax code.
                return 0;
            }
            catch (Exception) { return 0; }
        }
        //CFDI 4.0
        public Double IvaTras8_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as IvaTras16_4, but matching the exact rate text "0.080000".
                var xmlTraslados1 = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Impuestos").Elements(ns4 + "Traslados").Elements(ns4 + "Traslado")
                                    where (string)x.Attribute("TasaOCuota") == "0.080000" && (string)x.Attribute("Impuesto") == "002"
                                    select x.Attribute("Importe").Value;
                // Returns on the first match, so a second row at this rate is ignored.
                foreach (var Traslado in xmlTraslados1)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch (Exception) { return 0; }
        }
        //CFDI 4.0
        public Double IepsTras_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Any tax type "003" matches, whatever its rate. When several rates exist, their
                // Importe values are added.
                var xmlTraslados = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Impuestos").Elements(ns4 + "Traslados").Elements(ns4 + "Traslado")
                                   where (string)x.Attribute("Impuesto") == "003"
                                   select x.Attribute("Importe").Value;
                // Sum over no matches is 0, so a file without such transfers returns 0 without
                // reaching the catch; one unreadable Importe, though, throws and discards the
                // whole total. Example: Importe values "10.50" and "4.25" give 14.75.
                return xmlTraslados.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }
        //CFDI 4.0
        public Double Ttras_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Reads the total from the invoice-level Impuestos only; a root with no such child
                // leaves the loop empty, and an Impuestos without the attribute makes .Value
                // throw, both ending in 0.
                var xmlTraslados2 = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Impuestos")
                                    select x.Attribute("TotalImpuestosTrasladados").Value;
                // Only the first Impuestos child of the root is converted.
                foreach (var Traslado in xmlTraslados2)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch (Exception) { return 0; }
        }
        //CFDI 4.0
        public Double Risr_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Searches the invoice-level Retenciones with tax code "001" as the only filter,
                // since no rate is compared, and returns the first match's Importe.
                var xmlTraslados = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Impuestos").Elements(ns4 + "Retenciones").Elements(ns4 + "Retencion")
                                   where (string)x.Attribute("Impuesto") == "001"
                                   select x.Attribute("Importe").Value;
                // First match only; the catch below catches every exception and returns 0.
                foreach (var Traslado in xmlTraslados)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch { return 0; }
        }
        //CFDI 4.0
        public Double Riva_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as Risr_4 with tax code "002".
                var xmlTraslados1 = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Impuestos").Elements(ns4 + "Retenciones").Elements(ns4 + "Retencion")
                                    where (string)x.Attribute("Impuesto") == "002"
                                    select x.Attribute("Importe").Value;
                foreach (var Traslado in xmlTraslados1)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch { return 0; }
        }
        //CFDI 4.0
        public Double Tret_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same shape as Ttras_4, reading TotalImpuestosRetenidos instead of the
                // transferred total.
                var xmlTraslados2 = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Impuestos")
                                    select x.Attribute("TotalImpuestosRetenidos").Value;
                foreach (var Traslado in xmlTraslados2)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch (Exception) { return 0; }
        }
        public Double Total(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            string Dsc = doc.Root.Attribute("Total")?.Value;

            // Parsed as in Subtotal; an absent or unreadable Total gives 0.
            if (double.TryParse(Dsc, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double total))
            {
                return total;
            }
            else
            {
                return 0;
            }
        }
        public String FP(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            // Same root-attribute lookup as Fecha; the payment form code comes back as raw text.
            string FP = doc.Root.Attribute("FormaPago")?.Value;
            return FP ?? string.Empty;
        }
        public String MP(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            // Same root-attribute lookup as Fecha; the payment method code comes back as raw text.
            string MP = doc.Root.Attribute("MetodoPago")?.Value;
            return MP ?? string.Empty;
        }
        public String Uso_4(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/4";
            
            // Reads UsoCFDI from the first cfd/4 Receptor in document order.
            var USO = from CFDI in doc.Descendants(ns + "Receptor")
                      select (string)CFDI.Attribute("UsoCFDI");
            var Uso = USO.FirstOrDefault();
            return Uso ?? string.Empty;
        }
        public Double BoletosAvion_4(string ruta)
        {
            try
            {
                // Uses XmlDocument and XPath instead of LINQ to XML, but still reads the file anew
                // on each call.
                XmlDocument doc1 = new XmlDocument();
                doc1.Load(ruta);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc1.NameTable);
                // Prefixes registered here belong only to this namespace manager and need not
                // match the prefixes written in the file; only the URIs must agree.
                nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");
                nsmgr.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");
                nsmgr.AddNamespace("aerolineas", "http://www.sat.gob.mx/aerolineas");
                // The XPath is absolute, so the root must be a cfd/4 Comprobante holding an
                // aerolineas Aerolineas complement with an OtrosCargos child; SelectSingleNode
                // returns only the first such node.
                XmlNode taxesNode = doc1.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/aerolineas:Aerolineas/aerolineas:OtrosCargos", nsmgr);
                string totalCargos = taxesNode.Attributes.GetNamedItem("TotalCargos").InnerText;
                if (taxesNode != null)
                {
                    // Parsed with invariant culture.
                    return Convert.ToDouble(totalCargos, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch
            {
                // Every exception in the block, from loading, selecting, reading the attribute or
                // converting, lands here and yields 0, the same value a file without airline
                // charges gives.
                return 0;
            }
        }
        //CFDI 4.0
        public String FechaT_4(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/4";
            XNamespace ns1 = "http://www.sat.gob.mx/TimbreFiscalDigital";
           
            // Same stamp lookup as Uuid_4, reading FechaTimbrado as raw text with no date parsing.
            var FT = from mainNode in doc.Descendants(ns + "Complemento").Elements(ns1 + "TimbreFiscalDigital")
                     select (string)mainNode.Attribute("FechaTimbrado");
            var FechaT = FT.FirstOrDefault();
            return FechaT ?? string.Empty;
        }
        //CFDI 4.0
        public String Sello_4(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/4";
            XNamespace ns1 = "http://www.sat.gob.mx/TimbreFiscalDigital";
            
            // Returns the SelloCFD text of the first stamp unchanged, or an empty string without
            // one.
            var SELLO = from mainNode in doc.Descendants(ns + "Complemento").Elements(ns1 + "TimbreFiscalDigital")
                        select (string)mainNode.Attribute("SelloCFD");
            var Sello = SELLO.FirstOrDefault();
            return Sello ?? string.Empty;
        }
        //CFDI 4.0
        public Double Bt16_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Walks each Concepto's own Impuestos instead of the invoice-level totals, and
                // adds Base instead of Importe, over every transfer with code "002" and rate text
                // exactly "0.160000". Example: bases "100.00" and "250.50" on two concepts give
                // 350.5.
                var xmlTraslados = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Conceptos").Elements(ns4 + "Concepto").Elements(ns4 + "Impuestos").Elements(ns4 + "Traslados").Elements(ns4 + "Traslado")
                                   where (string)x.Attribute("TasaOCuota") == "0.160000" && (string)x.Attribute("Impuesto") == "002"
                                   select x.Attribute("Base").Value;
                // No match sums to 0; a matching Traslado with no Base, or with non-numeric Base,
                // throws inside Sum and the catch returns 0 for the whole call.
                return (double)xmlTraslados.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }
        //CFDI 4.0
        public Double Bt8_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as Bt16_4, matching the exact rate text "0.080000".
                var xmlTraslados1 = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Conceptos").Elements(ns4 + "Concepto").Elements(ns4 + "Impuestos").Elements(ns4 + "Traslados").Elements(ns4 + "Traslado")
                                    where (string)x.Attribute("TasaOCuota") == "0.080000" && (string)x.Attribute("Impuesto") == "002"
                                    select x.Attribute("Base").Value;
                return (double)xmlTraslados1.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }
        //CFDI 4.0
        public Double Bt0_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // The rate text "0.000000" selects zero-rate transfers, which still carry a Base
                // to add up.
                var xmlTraslados = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Conceptos").Elements(ns4 + "Concepto").Elements(ns4 + "Impuestos").Elements(ns4 + "Traslados").Elements(ns4 + "Traslado")
                                   where (string)x.Attribute("TasaOCuota") == "0.000000" && (string)x.Attribute("Impuesto") == "002"
                                   select x.Attribute("Base").Value;
                return (double)xmlTraslados.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }
        //CFDI 4.0
        public Double Bte_4(string ruta)
        {
            try
            {
                XNamespace ns4 = "http://www.sat.gob.mx/cfd/4";
                XDocument xmlDoc = XDocument.Load(ruta);
                // An exempt transfer carries TipoFactor "Exento" and no TasaOCuota.
                var xmlTraslados = from x in xmlDoc.Elements(ns4 + "Comprobante").Elements(ns4 + "Conceptos").Elements(ns4 + "Concepto").Elements(ns4 + "Impuestos").Elements(ns4 + "Traslados").Elements(ns4 + "Traslado")
                                   where (string)x.Attribute("TipoFactor") == "Exento" && (string)x.Attribute("Impuesto") == "002"
                                   select x.Attribute("Base").Value;
                // Because rows are matched on TipoFactor, any rate attribute on them is not
                // compared.
                return (double)xmlTraslados.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }

        public String Version(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = doc.Root.GetDefaultNamespace();
            // Read without a namespace, so it works on files of either layout and gives the value
            // that tells which family of _3 or _4 readers fits a file.
            string Version = doc.Root.Attribute("Version")?.Value;
            return Version ?? string.Empty;
        }
        //CFDI 3.3
        public String Uuid_3(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/3";
            XNamespace ns1 = "http://www.sat.gob.mx/TimbreFiscalDigital";
            
            // Same as Uuid_4 except that the Complemento must be in the cfd/3 namespace; the stamp
            // element's namespace is the same for both layouts.
            var UUID = from mainNode in doc.Descendants(ns + "Complemento").Elements(ns1 + "TimbreFiscalDigital")
                       select (string)mainNode.Attribute("UUID");
            var Uuid = UUID.FirstOrDefault();
            return Uuid ?? string.Empty;
        }
        //CFDI 3.3
        public String Rfcr_3(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/3";
            
            // Same as Rfcr_4 with cfd/3 element names; a cfd/4 file gives an empty string.
            var RFCR = from CFDI in doc.Descendants(ns + "Receptor")
                       select (string)CFDI.Attribute("Rfc");
            var Rfcr = RFCR.FirstOrDefault();
            return Rfcr ?? string.Empty;
        }
        //CFDI 3.3
        public String Rfce_3(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/3";
            
            // Same as Rfce_4 with cfd/3 element names.
            var RFCE = from CFDI in doc.Descendants(ns + "Emisor")
                       select (string)CFDI.Attribute("Rfc");
            var Rfce = RFCE.FirstOrDefault();
            return Rfce ?? string.Empty;
        }
        //CFDI 3.3
        public String Nombrer_3(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/3";
            
            // Same as Nombrer_4 with cfd/3 element names.
            var NOMBRER = from CFDI in doc.Descendants(ns + "Receptor")
                          select (string)CFDI.Attribute("Nombre");
            var Nombrer = NOMBRER.FirstOrDefault();
            return Nombrer ?? string.Empty;
        }
        //CFDI 3.3
        public String Nombree_3(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/3";
            
            // Same as Nombree_4 with cfd/3 element names.
            var NOMBREE = from CFDI in doc.Descendants(ns + "Emisor")
                          select (string)CFDI.Attribute("Nombre");
            var Nombree = NOMBREE.FirstOrDefault();
            return Nombree ?? string.Empty;
        }
        //CFDI 3.3
        public String Regimen_3(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/3";
            
            // Same as Regimen_4 with cfd/3 element names.
            var REGIMEN = from CFDI in doc.Descendants(ns + "Emisor")
                          select (string)CFDI.Attribute("RegimenFiscal");
            var Regimen = REGIMEN.FirstOrDefault();
            return Regimen ?? string.Empty;
        }
        //CFDI 3.3
        public Double IvaTras16_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as IvaTras16_4 but requiring a cfd/3 Comprobante root; the rate text must
                // still be exactly "0.160000".
                var xmlTraslados = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Impuestos").Elements(ns + "Traslados").Elements(ns + "Traslado")
                                   where (string)x.Attribute("TasaOCuota") == "0.160000" && (string)x.Attribute("Impuesto") == "002"
                                   select x.Attribute("Importe").Value;
                // Only the first matching row is converted and returned.
                foreach (var Traslado in xmlTraslados)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch (Exception) { return 0; }
        }
        //CFDI 3.3
        public Double IvaTras8_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as IvaTras8_4 with cfd/3 element names.
                var xmlTraslados1 = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Impuestos").Elements(ns + "Traslados").Elements(ns + "Traslado")
                                    where (string)x.Attribute("TasaOCuota") == "0.080000" && (string)x.Attribute("Impuesto") == "002"
                                    select x.Attribute("Importe").Value;
                foreach (var Traslado in xmlTraslados1)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch (Exception) { return 0; }
        }
        //CFDI 3.3
        public Double IepsTras_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Any "003" tax matches. The Importe values of all its rates are added.
                var xmlTraslados = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Impuestos").Elements(ns + "Traslados").Elements(ns + "Traslado")
                                   where (string)x.Attribute("Impuesto") == "003"
                                   select x.Attribute("Importe").Value;
                // As in IepsTras_4, an empty match gives 0 and any bad Importe turns the whole
                // result into 0.
                return xmlTraslados.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }
        //CFDI 3.3
        public Double Ttras_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as Ttras_4 with cfd/3 element names; only the first Impuestos child of the
                // root is read.
                var xmlTraslados2 = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Impuestos")
                                    select x.Attribute("TotalImpuestosTrasladados").Value;
                foreach (var Traslado in xmlTraslados2)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch (Exception) { return 0; }
        }
        //CFDI 3.3
        public Double Risr_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as Risr_4 with cfd/3 element names; returns the first match's Importe.
                var xmlTraslados = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Impuestos").Elements(ns + "Retenciones").Elements(ns + "Retencion")
                                   where (string)x.Attribute("Impuesto") == "001"
                                   select x.Attribute("Importe").Value;
                foreach (var Traslado in xmlTraslados)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch { return 0; }
        }
        //CFDI 3.3
        public Double Riva_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as Riva_4 with cfd/3 element names.
                var xmlTraslados1 = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Impuestos").Elements(ns + "Retenciones").Elements(ns + "Retencion")
                                    where (string)x.Attribute("Impuesto") == "002"
                                    select x.Attribute("Importe").Value;
                foreach (var Traslado in xmlTraslados1)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch { return 0; }
        }
        //CFDI 3.3
        public Double Tret_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as Tret_4 with cfd/3 element names.
                var xmlTraslados2 = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Impuestos")
                                    select x.Attribute("TotalImpuestosRetenidos").Value;
                foreach (var Traslado in xmlTraslados2)
                {
                    return Convert.ToDouble(Traslado, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch (Exception) { return 0; }
        }
        //CFDI 3.3
        public String Uso_3(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/3";
            
            // Same as Uso_4 with cfd/3 element names.
            var USO = from CFDI in doc.Descendants(ns + "Receptor")
                      select (string)CFDI.Attribute("UsoCFDI");
            var Uso = USO.FirstOrDefault();
            return Uso ?? string.Empty;
        }
        //CFDI 3.3
        public Double BoletosAvion_3(string ruta)
        {
            try
            {
                XmlDocument doc1 = new XmlDocument();
                doc1.Load(ruta);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc1.NameTable);
                nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
                nsmgr.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");
                nsmgr.AddNamespace("aerolineas", "http://www.sat.gob.mx/aerolineas");
                // Same absolute path as BoletosAvion_4, but the cfdi prefix maps to the cfd/3 URI,
                // so the root must be a cfd/3 Comprobante.
                XmlNode taxesNode = doc1.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/aerolineas:Aerolineas/aerolineas:OtrosCargos", nsmgr);
                string totalCargos = taxesNode.Attributes.GetNamedItem("TotalCargos").InnerText;
                if (taxesNode != null)
                {
                    return Convert.ToDouble(totalCargos, CultureInfo.InvariantCulture);
                }
                return 0;
            }
            catch
            {
                // Any exception in the block yields 0, as in BoletosAvion_4.
                return 0;
            }
        }
        //CFDI 3.3
        public String FechaT_3(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/3";
            XNamespace ns1 = "http://www.sat.gob.mx/TimbreFiscalDigital";
            
            // Same as FechaT_4 with a cfd/3 Complemento; the stamp date comes back as raw text.
            var FT = from mainNode in doc.Descendants(ns + "Complemento").Elements(ns1 + "TimbreFiscalDigital")
                     select (string)mainNode.Attribute("FechaTimbrado");
            var FechaT = FT.FirstOrDefault();
            return FechaT ?? string.Empty;
        }
        //CFDI 3.3
        public String Sello_3(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace ns = "http://www.sat.gob.mx/cfd/3";
            XNamespace ns1 = "http://www.sat.gob.mx/TimbreFiscalDigital";
            
            // Same as Sello_4 with a cfd/3 Complemento.
            var SELLO = from mainNode in doc.Descendants(ns + "Complemento").Elements(ns1 + "TimbreFiscalDigital")
                        select (string)mainNode.Attribute("SelloCFD");
            var Sello = SELLO.FirstOrDefault();
            return Sello ?? string.Empty;
        }
        //CFDI 3.3
        public Double Bt16_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as Bt16_4 with cfd/3 element names: sums the Base of each concept-level
                // transfer with code "002" and rate text "0.160000".
                var xmlTraslados = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Conceptos").Elements(ns + "Concepto").Elements(ns + "Impuestos").Elements(ns + "Traslados").Elements(ns + "Traslado")
                                   where (string)x.Attribute("TasaOCuota") == "0.160000" && (string)x.Attribute("Impuesto") == "002"
                                   select x.Attribute("Base").Value;
                // No match gives 0; one unreadable Base makes the whole call return 0 through the
                // catch.
                return (Double)xmlTraslados.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }
        //CFDI 3.3
        public Double Bt8_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as Bt8_4 with cfd/3 element names.
                var xmlTraslados1 = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Conceptos").Elements(ns + "Concepto").Elements(ns + "Impuestos").Elements(ns + "Traslados").Elements(ns + "Traslado")
                                    where (string)x.Attribute("TasaOCuota") == "0.080000" && (string)x.Attribute("Impuesto") == "002"
                                    select x.Attribute("Base").Value;
                return (Double)xmlTraslados1.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }
        //CFDI 3.3
        public Double Bt0_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // Same as Bt0_4 with cfd/3 element names.
                var xmlTraslados = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Conceptos").Elements(ns + "Concepto").Elements(ns + "Impuestos").Elements(ns + "Traslados").Elements(ns + "Traslado")
                                   where (string)x.Attribute("TasaOCuota") == "0.000000" && (string)x.Attribute("Impuesto") == "002"
                                   select x.Attribute("Base").Value;
                return (Double)xmlTraslados.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }
        //CFDI 3.3
        public Double Bte_3(string ruta)
        {
            try
            {
                XNamespace ns = "http://www.sat.gob.mx/cfd/3";
                XDocument xmlDoc = XDocument.Load(ruta);
                // As in Bte_4, an exempt transfer carries TipoFactor "Exento".
                var xmlTraslados = from x in xmlDoc.Elements(ns + "Comprobante").Elements(ns + "Conceptos").Elements(ns + "Concepto").Elements(ns + "Impuestos").Elements(ns + "Traslados").Elements(ns + "Traslado")
                                   where (string)x.Attribute("TipoFactor") == "Exento" && (string)x.Attribute("Impuesto") == "002"
                                   select x.Attribute("Base").Value;
                // Sums the Base of every exempt concept-level transfer; no match gives 0.
                return (Double)xmlTraslados.Sum(x => Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
            catch (Exception) { return 0; }
        }
    }
}
