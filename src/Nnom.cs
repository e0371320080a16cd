/*
 * Reads single values out of CFDI XML files on disk, most of them from the nomina12 complement.
 * Each public method takes a file path, parses the whole file again, and returns either one
 * attribute or one summed amount. Methods ending in _4 bind the cfdi prefix to the version 4
 * namespace, and those ending in _3 bind it to the version 3 namespace. Version and UUID read the
 * root Version attribute that tells the two apart. The XmlDocument/XPath readers let missing nodes
 * surface as exceptions, while the LINQ to XML aggregates catch every failure and return 0. The
 * class holds no fields, so calls share no state and can run in any order.
 */
using System;
using System.Globalization;
using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml;
using System.Linq;
using System.Xml.Linq;

namespace RENRALIN
{
    /// <summary>
    /// Has no fields and no constructor logic. Every method opens the file named by its ruta
    /// argument itself, so reading N values from one file parses it N times. The _4/_3 pairs that
    /// use XPath must match the document's root namespace, because a mismatched prefix binding
    /// makes their queries find nothing.
    /// </summary>
    class Nnom
    {
        /// <summary>
        /// Returns the UUID attribute of the TimbreFiscalDigital element. It picks the cfdi
        /// namespace from the root's Version attribute, so one method serves both versions. Unlike
        /// the other XPath readers, it checks each step and throws with its own message instead of
        /// failing on a null: for an unsupported version, a missing stamp node or a missing UUID.
        /// </summary>
        public string UUID(string ruta)
        {

            XmlDocument doc = new XmlDocument();
            // Load reads and parses the entire file. A missing path or malformed XML throws here,
            // and nothing in this method catches it, so callers see the raw IO or XmlException.
            doc.Load(ruta);

            // Read before any query because the namespace URI to bind depends on it. When the
            // attribute is absent or holds any other text, neither branch below matches and the
            // method throws.
            string version = doc.DocumentElement.GetAttribute("Version");

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);

            // This is an exact string comparison. A root with Version "4.0" binds the version 4
            // URI, but a value such as "4" or "4.0 " with a trailing space falls through to the
            // exception.
            if (version == "4.0")
            {
                nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");
            }
            else if (version == "3.3")
            {
                nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            }
            else
            {
                // Si no es 4.0 ni 3.3, se lanza una excepción
                throw new InvalidOperationException("Versión de CFDI no compatible.");
            }

            // The stamp namespace is the same for both versions, so it is bound once after the
            // version branch rather than inside each case.
            nsmgr.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");

            // The path is absolute, so it is evaluated from the document root whatever the context
            // node. It requires Complemento to be a direct child of Comprobante and the stamp to
            // be a direct child of Complemento. When several stamps match, only the first in
            // document order is used.
            XmlNode xnodo = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/tfd:TimbreFiscalDigital", nsmgr);

            // For an element node the Attributes collection is not null. In practice this throws
            // only when the path matched nothing, for example when the stamp sits somewhere other
            // than directly under Complemento.
            if (xnodo == null || xnodo.Attributes == null)
                throw new System.Exception("Nodo TimbreFiscalDigital no encontrado.");

            // The indexer gives null when there is no UUID attribute. The null-conditional keeps
            // that null instead of throwing, and the check below turns it into a descriptive
            // exception.
            var uuid = xnodo.Attributes["UUID"]?.InnerText;
            if (uuid == null)
            {
                throw new System.Exception("UUID no disponible.");
            }

            // The UUID text is returned exactly as stored, with no change of case or format.
            return uuid;
        }

        /// <summary>
        /// Returns the root's LugarExpedicion attribute text, or an empty string when it is absent.
        /// Unprefixed attributes are in no namespace, so a plain name lookup works for either
        /// version without binding cfdi.
        /// </summary>
        public string LugarExp(string ruta)
        {

            XDocument doc = XDocument.Load(ruta);
            XNamespace cfdi = doc.Root.GetDefaultNamespace();

            // Attribute returns null for a missing name, and ?.Value passes that null on. The ??
            // on the return replaces it, so this method never returns null and throws only when
            // loading fails.
            var LugarExp = doc.Root.Attribute("LugarExpedicion")?.Value;

            return LugarExp ?? string.Empty;
        }
        /// <summary>
        /// Returns the root Fecha attribute exactly as written, without parsing it as a date, so
        /// the format is whatever the document holds. An absent attribute gives an empty string.
        /// </summary>
        public string FechaE(string ruta)
        {
            XDocument doc = XDocument.Load(ruta);
            XNamespace cfdi = doc.Root.GetDefaultNamespace();

            var FechaE = doc.Root.Attribute("Fecha")?.Value;

            return FechaE ?? string.Empty;
        }
        /// <summary>
        /// Returns the root Folio attribute as text, or an empty string when the document has none.
        /// Like the other root readers, it works the same for either cfdi version.
        /// </summary>
        public string Folio(string ruta)
        {


            XDocument doc = XDocument.Load(ruta);
            XNamespace cfdi = doc.Root.GetDefaultNamespace();

            var Folio = doc.Root.Attribute("Folio")?.Value;

            return Folio ?? string.Empty;
        }
        /// <summary>
        /// Returns the root TipoDeComprobante attribute unchanged, or an empty string when it is
        /// missing. No check is made against any list of allowed values.
        /// </summary>
        public string Tcomp(string ruta)
        {

            XDocument doc = XDocument.Load(ruta);
            XNamespace cfdi = doc.Root.GetDefaultNamespace();

            var Tcomp = doc.Root.Attribute("TipoDeComprobante")?.Value;

            return Tcomp ?? string.Empty;
        }
        /// <summary>
        /// Returns the Rfc attribute of the version 4 Receptor element, with no null handling. If
        /// the file uses the version 3 namespace, or Receptor or its Rfc attribute is missing, a
        /// null is dereferenced and a NullReferenceException reaches the caller.
        /// </summary>
        public string Rfcr_4(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");

            // With the prefix bound to the version 4 URI, a version 3 document has no matching
            // Comprobante, so this gives null rather than the element.
            XmlNode xnodo = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Receptor", nsmgr);

            string rfcr = xnodo.Attributes.GetNamedItem("Rfc").InnerText;

            return rfcr;
        }
        /// <summary>
        /// Same lookup as Rfcr_4, but with cfdi bound to the version 3 namespace. It has the same
        /// requirement that Receptor and its Rfc attribute exist.
        /// </summary>
        public string Rfcr_3(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");

            XmlNode xnodo = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Receptor", nsmgr);

            string rfcr = xnodo.Attributes.GetNamedItem("Rfc").InnerText;

            return rfcr;
        }
        /// <summary>
        /// Returns the Receptor's Nombre in a version 4 document, or "-" when that attribute is
        /// absent. Only the attribute is optional: a missing Receptor element still ends in a
        /// NullReferenceException at the Attributes access.
        /// </summary>
        public string Nombrer_4(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");

            XmlNode xnodo = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Receptor", nsmgr);



            // The attribute is looked up twice, once for this presence test and again below for
            // its text. An attribute that is present is returned unchanged, whatever its text, and
            // is never replaced by "-".
            if (xnodo.Attributes.GetNamedItem("Nombre") == null)
            {
                string nombrer = "-";

                return nombrer;
            }
            else
            {
                string nombrer = xnodo.Attributes.GetNamedItem("Nombre").InnerText;

                return nombrer;
            }
        }
        /// <summary>
        /// Version 3 counterpart of Nombrer_4. It uses the same "-" placeholder for a missing
        /// Nombre and has the same requirement that the Receptor element exists.
        /// </summary>
        public string Nombrer_3(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");

            XmlNode xnodo = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Receptor", nsmgr);



            if (xnodo.Attributes.GetNamedItem("Nombre") == null)
            {
                string nombrer = "-";

                return nombrer;
            }
            else
            {
                string nombrer = xnodo.Attributes.GetNamedItem("Nombre").InnerText;

                return nombrer;
            }
        }
        /// <summary>
        /// Returns the root Total attribute as text, not as a number, so any arithmetic needs a
        /// separate parse. An absent attribute gives an empty string.
        /// </summary>
        public string Totalcfdi(string ruta)
        {

            XDocument doc = XDocument.Load(ruta);
            XNamespace cfdi = doc.Root.GetDefaultNamespace();

            var Total = doc.Root.Attribute("Total")?.Value;

            return Total ?? string.Empty;
        }
        /// <summary>
        /// Returns the TotalSueldos attribute of nomina12 Percepciones in a version 4 document as a
        /// double, or 0 when that attribute is missing. The Percepciones element itself is
        /// required: when the path finds nothing, the Attributes access throws a
        /// NullReferenceException, and no try block catches it.
        /// </summary>
        public double Totalsueldos_4(string ruta)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");
            // The nomina12 namespace is bound to a fixed URI here. The aggregate methods further
            // down instead take it from whichever element is named Nomina.
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            // Each step of the path must be a direct child: Comprobante, then Complemento, then
            // Nomina, then Percepciones. Only the first Percepciones in document order is read.
            XmlNode percepciones = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Percepciones", nsmgr);

            // A missing attribute maps to 0, so a document without TotalSueldos and one whose
            // TotalSueldos is zero give the same result.
            if (percepciones.Attributes.GetNamedItem("TotalSueldos") == null)
            {
                double totsueldos = 0;

                return totsueldos;
            }
            else
            {
                string totsueldos = percepciones.Attributes.GetNamedItem("TotalSueldos").Value;

                return Convert.ToDouble(totsueldos, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Version 3 form of Totalsueldos_4, with identical logic and fallbacks and cfdi bound to
        /// the version 3 namespace.
        /// </summary>
        public double Totalsueldos_3(string ruta)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            // A version 4 document finds nothing under this binding, which leads to the
            // NullReferenceException at the next access.
            XmlNode percepciones = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Percepciones", nsmgr);

            if (percepciones.Attributes.GetNamedItem("TotalSueldos") == null)
            {
                double totsueldos = 0;

                return totsueldos;
            }
            else
            {
                string totsueldos = percepciones.Attributes.GetNamedItem("TotalSueldos").Value;

                return Convert.ToDouble(totsueldos, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Returns TotalGravado from nomina12 Percepciones in a version 4 document as a double, or
        /// 0 when the attribute is absent. A missing Percepciones element throws, just as in
        /// Totalsueldos_4.
        /// </summary>
        public double Totalsg_4(string ruta)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            XmlNode percepciones = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Percepciones", nsmgr);


            if (percepciones.Attributes.GetNamedItem("TotalGravado") == null)
            {
                double totsueldos = 0;

                return totsueldos;
            }
            else
            {
                string totsueldos = percepciones.Attributes.GetNamedItem("TotalGravado").Value;


                // Parsed with the invariant culture, so "3,000.00" gives 3000. A value that cannot
                // be parsed throws a FormatException to the caller.
                return Convert.ToDouble(totsueldos, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Version 3 counterpart of Totalsg_4. It reads TotalGravado under the version 3 cfdi
        /// namespace with the same 0 fallback.
        /// </summary>
        public double Totalsg_3(string ruta)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            XmlNode percepciones = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Percepciones", nsmgr);

            if (percepciones.Attributes.GetNamedItem("TotalGravado") == null)
            {
                double totsueldos = 0;

                return totsueldos;
            }
            else
            {
                string totsueldos = percepciones.Attributes.GetNamedItem("TotalGravado").Value;


                return Convert.ToDouble(totsueldos, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Returns TotalExento from nomina12 Percepciones of a version 4 document, or 0 when it is
        /// absent. It needs the Percepciones element to exist and parses with the invariant
        /// culture.
        /// </summary>
        public double Totalse_4(string ruta)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            XmlNode percepciones = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Percepciones", nsmgr);

            // The presence test comes before reading Value because GetNamedItem returns null for a
            // missing attribute, and .Value on that null would throw.
            if (percepciones.Attributes.GetNamedItem("TotalExento") == null)
            {
                double totsueldos = 0;

                return totsueldos;
            }
            else
            {
                string totsueldos = percepciones.Attributes.GetNamedItem("TotalExento").Value;


                return Convert.ToDouble(totsueldos, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Version 3 counterpart of Totalse_4, with identical parsing and fallback.
        /// </summary>
        public double Totalse_3(string ruta)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            XmlNode percepciones = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Percepciones", nsmgr);

            if (percepciones.Attributes.GetNamedItem("TotalExento") == null)
            {
                double totsueldos = 0;

                return totsueldos;
            }
            else
            {
                string totsueldos = percepciones.Attributes.GetNamedItem("TotalExento").Value;


                return Convert.ToDouble(totsueldos, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Sums ImporteGravado over every nomina12 Percepcion whose TipoPercepcion is "001". It
        /// finds the nomina namespace in the document instead of assuming it, searches the whole
        /// tree, and counts unparsable or missing amounts as 0. Any exception, including a failed
        /// load, becomes 0, so a result of 0 can mean either no matching lines or an unreadable
        /// file.
        /// </summary>
        public double P001g_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                // Takes the namespace of the first element anywhere below the root whose local
                // name is Nomina, so a document using a different URI for that element is still
                // matched. When Root is null, the ?. gives null.
                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                // FirstOrDefault returns null when no element is named Nomina. In that case the
                // fixed nomina12 URI is used for the search below.
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                // The implicit conversion from string creates the XNamespace, so the fallback
                // string and a discovered namespace are handled the same way from here on.
                XNamespace nomina12NS = nomina;

                // Descendants searches the entire document, not only under Nomina, so Percepcion
                // elements in that namespace anywhere are included. A file with several Nomina
                // complements sharing the namespace has the matching lines of all of them summed.
                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "001")
                    .Select(p =>
                    {
                        // The explicit string cast of an XAttribute returns null when the
                        // attribute is absent instead of throwing. A Percepcion without
                        // ImporteGravado therefore reaches TryParse with null.
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        // TryParse with Float and AllowThousands under the invariant culture
                        // accepts "1,250.50" as 1250.5. It returns false for null or non-numeric
                        // text, and that line then adds 0 rather than stopping the sum.
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                // The query is deferred, so the filtering and parsing actually run during Sum,
                // still inside the try. For example, two matching lines of "1000.00" and "250.50"
                // give 1250.5, and no matching line gives 0.
                return percepciones.Sum();
            }
            catch
            {
                // The bare catch swallows every exception, including a missing file and malformed
                // XML, and reports it as 0, the same value as an empty result.
                return 0;
            }
        }
        /// <summary>
        /// Counterpart of P001g_4 for version 3 files. The search depends only on the nomina
        /// namespace found in the document, not on the cfdi version, so for any given file both
        /// methods return the same sum.
        /// </summary>
        public double P001g_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "001")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        public double P001e_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "001")
                    .Select(p =>
                    {
                        // Because only the exempt attribute is read, a line that states only
                        // ImporteGravado adds 0 to this total.
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P001e_4. For a given file it returns the same value as P001e_4,
        /// because neither depends on the cfdi namespace.
        /// </summary>
        public double P001e_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "001")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteGravado for TipoPercepcion "002". The comparison is an exact string match,
        /// so "2" or "002 " do not count, and duplicate lines with the same code are all added.
        /// </summary>
        public double P002g_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                // Element names are compared case-sensitively, so only elements named exactly
                // Percepcion in the discovered namespace are considered.
                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "002")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P002g_4, with the same exact-code matching and the same summing
        /// rules.
        /// </summary>
        public double P002g_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "002")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteExento for TipoPercepcion "002". Lines whose exempt amount is missing or not
        /// numeric add 0: amounts "100", missing and "x" total 100.
        /// </summary>
        public double P002e_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "002")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P002e_4. Any failure, including an unreadable file, returns 0
        /// instead of throwing.
        /// </summary>
        public double P002e_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "002")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteGravado for TipoPercepcion "003" across the whole document. A file that
        /// cannot be loaded or parsed gives 0 rather than an exception.
        /// </summary>
        public double P003g_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "003")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        // The Float style allows leading and trailing white space and an exponent,
                        // so " 5.5 " gives 5.5 and "1E3" gives 1000.
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P003g_4, with the same namespace discovery and the same 0 when
        /// nothing matches.
        /// </summary>
        public double P003g_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "003")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteExento for TipoPercepcion "003". Together with P003g_4, it splits that
        /// code's lines by which amount attribute is read.
        /// </summary>
        public double P003e_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "003")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        // A leading sign is allowed by the Float style, so a line with "-50.00"
                        // lowers the total by 50 rather than being ignored.
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P003e_4. It returns 0 on an unreadable file, on no matching
        /// lines, or when every matching amount fails to parse.
        /// </summary>
        public double P003e_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "003")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteGravado for TipoPercepcion "021". Amounts are added as double, so decimal
        /// fractions can pick up binary rounding: 0.1 plus 0.2 gives 0.30000000000000004.
        /// </summary>
        public double P021g_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "021")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        // A currency symbol or other non-numeric character makes TryParse fail, so
                        // "$100.00" adds 0 to the sum.
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P021g_4, with the same exact match on "021" and the same 0 on
        /// any failure.
        /// </summary>
        public double P021g_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "021")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteExento for TipoPercepcion "021". The order of Percepcion elements in the
        /// file does not affect the total.
        /// </summary>
        public double P021e_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "021")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P021e_4. A file with no Nomina element falls back to the fixed
        /// nomina12 namespace before searching.
        /// </summary>
        public double P021e_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "021")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteGravado for TipoPercepcion "023". Three matching lines of "10", "20.5" and
        /// "abc" give 30.5, because the unparsable one counts as 0.
        /// </summary>
        public double P023g_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                // TipoPercepcion is read with the same null-returning string cast, so a Percepcion
                // without that attribute never equals "023" and is skipped.
                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "023")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P023g_4, with identical filtering and summing.
        /// </summary>
        public double P023g_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "023")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteExento for TipoPercepcion "023", using the same deferred query inside a try
        /// that turns any exception into 0.
        /// </summary>
        public double P023e_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "023")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P023e_4. For the same file it gives the same result as P023e_4.
        /// </summary>
        public double P023e_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "023")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteGravado for TipoPercepcion "028". A document whose Percepcion elements use a
        /// namespace other than the first Nomina element's namespace yields 0, because the search
        /// is tied to that one namespace.
        /// </summary>
        public double P028g_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "028")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P028g_4, with the same namespace discovery from the first
        /// Nomina element.
        /// </summary>
        public double P028g_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "028")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteExento for TipoPercepcion "028". Missing, empty or non-numeric amounts each
        /// add 0 instead of stopping the sum.
        /// </summary>
        public double P028e_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "028")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        public double P028e_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "028")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteGravado for TipoPercepcion "029". When no line carries that code, Sum over
        /// the empty sequence returns 0.
        /// </summary>
        public double P029g_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "029")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P029g_4.
        /// </summary>
        public double P029g_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "029")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteExento for TipoPercepcion "029", with the same whole-document search and the
        /// same 0 on failure.
        /// </summary>
        public double P029e_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "029")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P029e_4. Its result for a given file matches P029e_4.
        /// </summary>
        public double P029e_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "029")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteGravado for TipoPercepcion "046". Grouping commas are accepted, so "2,000"
        /// parses as 2000, not as 2.
        /// </summary>
        public double P046g_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "046")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P046g_4, with the same parsing rules for grouping commas and
        /// decimal points.
        /// </summary>
        public double P046g_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "046")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteGravado");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums ImporteExento for TipoPercepcion "046", treating unreadable files and unparsable
        /// amounts as 0.
        /// </summary>
        public double P046e_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "046")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of P046e_4.
        /// </summary>
        public double P046e_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Percepcion")
                    .Where(p => (string)p.Attribute("TipoPercepcion") == "046")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("ImporteExento");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the root Descuento attribute as text, or an empty string when the document has
        /// none. It works the same for either cfdi version.
        /// </summary>
        public string Tded(string ruta)
        {

            XDocument doc = XDocument.Load(ruta);
            XNamespace cfdi = doc.Root.GetDefaultNamespace();

            var Tded = doc.Root.Attribute("Descuento")?.Value;

            return Tded ?? string.Empty;
        }
        /// <summary>
        /// Returns the TotalOtrasDeducciones attribute of nomina12 Deducciones in a version 4
        /// document as text. It gives "-" both when the Deducciones element is missing and when the
        /// attribute is missing, so unlike the numeric readers it never throws for absent nodes
        /// once the file has loaded.
        /// </summary>
        public string Totalod_4(string ruta)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            // The same path is queried twice. This result is dereferenced only in the else-if
            // branch, which is reached only after the repeated query below has found the node.
            XmlNode deducciones = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Deducciones", nsmgr);



            // This repeated query guards against a null deducciones. Without it, a document
            // lacking Deducciones would throw at the Attributes access in the next branch.
            if (doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Deducciones", nsmgr) == null)
            {
                return "-";
            }
            else if (deducciones.Attributes.GetNamedItem("TotalOtrasDeducciones") != null)
            {
                // The raw attribute text is returned without parsing, so "1,234.00" comes back
                // exactly as written.
                string totod = deducciones.Attributes.GetNamedItem("TotalOtrasDeducciones").InnerText;

                return totod;
            }
            else
            {
                return "-";
            }
        }
        /// <summary>
        /// Version 3 counterpart of Totalod_4, returning "-" for a missing Deducciones element or a
        /// missing attribute.
        /// </summary>
        public string Totalod_3(string ruta)
        {

            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            XmlNode deducciones = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Deducciones", nsmgr);



            if (doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina/nomina12:Deducciones", nsmgr) == null)
            {
                return "-";
            }
            // This is a plain if rather than an else-if. The branch above returns, so the flow is
            // the same as in Totalod_4.
            if (deducciones.Attributes.GetNamedItem("TotalOtrasDeducciones") != null)
            {
                string totod = deducciones.Attributes.GetNamedItem("TotalOtrasDeducciones").InnerText;

                return totod;
            }
            else
            {
                return "-";
            }
        }
        public double D001_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                // Deduccion lines are filtered on TipoDeduccion and carry one Importe, so there is
                // no separate pair of amounts as with Percepcion.
                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "001")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of D001_4. For the same file it returns the same sum, since only
        /// the discovered nomina namespace drives the search.
        /// </summary>
        public double D001_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "001")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums Importe for TipoDeduccion "002". Two lines of "300.00" and "45.25" give 345.25.
        /// </summary>
        public double D002_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "002")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of D002_4, with identical rules.
        /// </summary>
        public double D002_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "002")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums Importe for TipoDeduccion "004" anywhere in the document, with 0 for no matches or
        /// any exception.
        /// </summary>
        public double D004_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "004")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of D004_4.
        /// </summary>
        public double D004_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "004")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums Importe for TipoDeduccion "009". The code must match exactly, including its leading
        /// zeros.
        /// </summary>
        public double D009_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "009")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of D009_4, with the same exact code match.
        /// </summary>
        public double D009_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "009")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums Importe for TipoDeduccion "010". A line missing Importe adds 0 rather than failing
        /// the whole sum.
        /// </summary>
        public double D010_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "010")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of D010_4.
        /// </summary>
        public double D010_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "010")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums Importe for TipoDeduccion "011", with the same deferred evaluation inside the try
        /// as the other aggregates.
        /// </summary>
        public double D011_4(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/4";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "011")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Version 3 counterpart of D011_4.
        /// </summary>
        public double D011_3(string ruta)
        {
            try
            {
                XDocument doc = XDocument.Load(ruta);
                XNamespace cfdiNS = doc.Root?.GetDefaultNamespace() ?? "http://www.sat.gob.mx/cfd/3";

                var nomina = doc.Root
                               ?.Descendants()
                               .Where(e => e.Name.LocalName == "Nomina")
                               .Select(e => e.Name.Namespace)
                               .FirstOrDefault();
                if (nomina == null)
                {
                    nomina = "http://www.sat.gob.mx/nomina12";
                }

                XNamespace nomina12NS = nomina;

                var percepciones = doc.Descendants(nomina12NS + "Deduccion")
                    .Where(p => (string)p.Attribute("TipoDeduccion") == "011")
                    .Select(p =>
                    {
                        string valorTexto = (string)p.Attribute("Importe");
                        return double.TryParse(valorTexto, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultado) ? resultado : 0;
                    });

                return percepciones.Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the Importe of the first nomina12 OtroPago whose TipoOtroPago is "002" in a
        /// version 4 document. It takes the first match only and does not sum, so with two such
        /// lines of 100 and 50 it returns 100. It gives 0 when nothing matches or anything fails.
        /// </summary>
        public double Subsidio_4(string ruta)
        {
            // Both namespaces are fixed here rather than discovered. A document using other URIs
            // matches nothing, and the method returns 0.
            XNamespace cfdi = "http://www.sat.gob.mx/cfd/4";
            XNamespace nomina12 = "http://www.sat.gob.mx/nomina12";

            try
            {
                XDocument xml = XDocument.Load(ruta);

                // Elements follows direct children only, starting from the document node.
                // Comprobante must be the root, and each following level must sit directly under
                // the one before it.
                var otrosPagos = xml.Elements(cfdi + "Comprobante")
                    .Elements(cfdi + "Complemento")
                    .Elements(nomina12 + "Nomina")
                    .Elements(nomina12 + "OtrosPagos")
                    .Elements(nomina12 + "OtroPago")
                    .Where(x => x.Attribute("TipoOtroPago").Value == "002")
                    .Select(x => Convert.ToDouble(x.Attribute("Importe").Value, CultureInfo.InvariantCulture));

                // FirstOrDefault on a double sequence returns 0 when empty. Because the query is
                // deferred, a missing TipoOtroPago or Importe attribute throws here, inside the
                // try, and the method returns 0 even when a later OtroPago would have matched.
                return otrosPagos.FirstOrDefault();
            }
            catch (Exception)
            {
                // Catches the NullReferenceException from a missing attribute, a FormatException
                // from a non-numeric Importe, and load failures alike, so all of them read as 0.
                return 0;
            }

        }
        /// <summary>
        /// Version 3 counterpart of Subsidio_4, differing only in the fixed cfdi namespace. It uses
        /// the same first-match-only rule and the same 0 on failure.
        /// </summary>
        public double Subsidio_3(string ruta)
        {
            XNamespace cfdi = "http://www.sat.gob.mx/cfd/3";
            XNamespace nomina12 = "http://www.sat.gob.mx/nomina12";

            try
            {
                XDocument xml = XDocument.Load(ruta);
                var otrosPagos = xml.Elements(cfdi + "Comprobante")
                    .Elements(cfdi + "Complemento")
                    .Elements(nomina12 + "Nomina")
                    .Elements(nomina12 + "OtrosPagos")
                    .Elements(nomina12 + "OtroPago")
                    .Where(x => x.Attribute("TipoOtroPago").Value == "002")
                    .Select(x => Convert.ToDouble(x.Attribute("Importe").Value, CultureInfo.InvariantCulture));

                return otrosPagos.FirstOrDefault();
            }
            catch (Exception)
            {
                return 0;
            }

        }
        /// <summary>
        /// Returns the FechaPago attribute of the nomina12 Nomina element in a version 4 document
        /// as raw text. A missing Nomina element or attribute leads to a NullReferenceException
        /// that is not caught.
        /// </summary>
        public string Fechap_4(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            XmlNode xnodo = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina", nsmgr);

            string fechap = xnodo.Attributes.GetNamedItem("FechaPago").InnerText;

            return fechap;
        }
        /// <summary>
        /// Version 3 counterpart of Fechap_4, with the same uncaught exception when Nomina or
        /// FechaPago is absent.
        /// </summary>
        public string Fechap_3(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            nsmgr.AddNamespace("nomina12", "http://www.sat.gob.mx/nomina12");

            XmlNode xnodo = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/nomina12:Nomina", nsmgr);

            string fechap = xnodo.Attributes.GetNamedItem("FechaPago").InnerText;

            return fechap;
        }
        /// <summary>
        /// Returns the Rfc attribute of the version 4 Emisor element. As with Rfcr_4, a missing
        /// Emisor or Rfc, or a version 3 file, throws a NullReferenceException.
        /// </summary>
        public string Rfce_4(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/4");

            XmlNode xnodo = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Emisor", nsmgr);

            string rfce = xnodo.Attributes.GetNamedItem("Rfc").InnerText;

            return rfce;
        }
        /// <summary>
        /// Version 3 counterpart of Rfce_4, reading Emisor's Rfc under the version 3 namespace.
        /// </summary>
        public string Rfce_3(string ruta)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ruta);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");

            XmlNode xnodo = doc.DocumentElement.SelectSingleNode("/cfdi:Comprobante/cfdi:Emisor", nsmgr);

            string rfce = xnodo.Attributes.GetNamedItem("Rfc").InnerText;

            return rfce;
        }
        /// <summary>
        /// Returns the root Version attribute as text, or an empty string when it is absent. This
        /// is the same attribute UUID compares against "4.0" and "3.3" to choose its namespace, so
        /// it can tell which _4/_3 reader fits a file.
        /// </summary>
        public string Version(string ruta)
        {


            XDocument doc = XDocument.Load(ruta);
            XNamespace cfdi = doc.Root.GetDefaultNamespace();

            // Intentar obtener el atributo Version
            var version = doc.Root.Attribute("Version")?.Value;

            // The text is not trimmed or validated, so a value such as "3.3 " is returned as is
            // and would not equal "3.3".
            return version ?? string.Empty;
        }
    }

}
