/*
 * Holds process-wide static references that are each assigned at most once: ThisWorkbook, Factory,
 * a set of Hoja properties and a lazily built Ribbons collection. Every settable property follows
 * the same rule: the setter stores the value only while its backing field is still null, and any
 * later assignment throws NotSupportedException. Readers get null until the setter has run, then
 * the same reference from then on. Ribbons depends on Factory, because its first read asks the
 * stored factory for a ribbon factory, so Factory must be assigned before Ribbons is read.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Excel;

namespace RENRALIN
{
    [System.Diagnostics.DebuggerNonUserCode()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "17.0.0.0")]
    internal sealed partial class Globals
    {
        /// <summary>
        /// The private constructor blocks instances, so the class is used only through its static
        /// members.
        /// </summary>
        private Globals()
        {
        }
        /// <summary>
        /// Written once through Factory and read by the Ribbons getter to build the ribbon
        /// collection; it stays null until Factory is assigned.
        /// </summary>
        private static Microsoft.Office.Tools.Excel.Factory _factory;
        
        /// <summary>
        /// The suppression only silences a code-analysis rule for this property and has no effect
        /// at run time.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments")]
        internal static ThisWorkbook ThisWorkbook
        {
            // Returns null until the setter has stored a value, so a caller that reads it too
            // early gets null rather than an exception.
            get
            {
                return _ThisWorkbook;
            }
            set
            {
                // The guard tests whether the field is null, not whether it equals the incoming
                // value. A second assignment of the very same reference still throws, so the first
                // assignment wins for as long as the static field lives.
                if ((_ThisWorkbook == null))
                {
                    _ThisWorkbook = value;
                }
                else
                {
                    // The throw happens before any write, so the reference already stored is left
                    // unchanged when a second assignment is refused.
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// Besides its own write-once rule, this value feeds the lazy construction in Ribbons, so
        /// it has to be set before Ribbons is first read.
        /// </summary>
        internal static Microsoft.Office.Tools.Excel.Factory Factory
        {
            get
            {
                return _factory;
            }
            set
            {
                // Assigning null while the field is unset passes the guard but leaves it null. For
                // example, setting Factory to null and then to a real factory stores the real one
                // without throwing.
                if ((_factory == null))
                {
                    _factory = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// The Hoja properties repeat the write-once pattern used for ThisWorkbook and Factory,
        /// each with its own backing field, so assigning one of them never affects the others.
        /// </summary>
        internal static Hoja10 Hoja10
        {
            get
            {
                return _Hoja10;
            }
            set
            {
                // Only the first non-null assignment sticks. Once it has, code that tries to swap
                // in a different reference later must expect NotSupportedException.
                if ((_Hoja10 == null))
                {
                    _Hoja10 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja11 Hoja11
        {
            get
            {
                return _Hoja11;
            }
            set
            {
                if ((_Hoja11 == null))
                {
                    _Hoja11 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja12 Hoja12
        {
            get
            {
                return _Hoja12;
            }
            set
            {
                // The check and the store are two separate steps with nothing in between them in
                // this code. The store happens only on the branch where the field was null.
                if ((_Hoja12 == null))
                {
                    _Hoja12 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja13 Hoja13
        {
            get
            {
                return _Hoja13;
            }
            set
            {
                if ((_Hoja13 == null))
                {
                    _Hoja13 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja14 Hoja14
        {
            get
            {
                return _Hoja14;
            }
            set
            {
                if ((_Hoja14 == null))
                {
                    _Hoja14 = value;
                }
                else
                {
                    // The exception is not caught here, so it propagates to whichever code
                    // attempted the repeat assignment.
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja15 Hoja15
        {
            get
            {
                return _Hoja15;
            }
            set
            {
                if ((_Hoja15 == null))
                {
                    _Hoja15 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja16 Hoja16
        {
            get
            {
                return _Hoja16;
            }
            set
            {
                if ((_Hoja16 == null))
                {
                    _Hoja16 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja17 Hoja17
        {
            get
            {
                return _Hoja17;
            }
            set
            {
                if ((_Hoja17 == null))
                {
                    _Hoja17 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja18 Hoja18
        {
            get
            {
                return _Hoja18;
            }
            set
            {
                if ((_Hoja18 == null))
                {
                    _Hoja18 = value;
                }
                else
                {
                    // As with the other setters, a refused assignment leaves the getter returning
                    // the reference that was stored first.
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja19 Hoja19
        {
            get
            {
                return _Hoja19;
            }
            set
            {
                if ((_Hoja19 == null))
                {
                    _Hoja19 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja20 Hoja20
        {
            get
            {
                return _Hoja20;
            }
            set
            {
                if ((_Hoja20 == null))
                {
                    _Hoja20 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja21 Hoja21
        {
            get
            {
                return _Hoja21;
            }
            set
            {
                if ((_Hoja21 == null))
                {
                    _Hoja21 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja22 Hoja22
        {
            get
            {
                return _Hoja22;
            }
            set
            {
                if ((_Hoja22 == null))
                {
                    _Hoja22 = value;
                }
                else
                {
                    // Because the field is static, the stored reference is shared by every caller
                    // in the same application domain.
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja23 Hoja23
        {
            get
            {
                return _Hoja23;
            }
            set
            {
                if ((_Hoja23 == null))
                {
                    _Hoja23 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja24 Hoja24
        {
            get
            {
                return _Hoja24;
            }
            set
            {
                if ((_Hoja24 == null))
                {
                    _Hoja24 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja25 Hoja25
        {
            get
            {
                return _Hoja25;
            }
            set
            {
                if ((_Hoja25 == null))
                {
                    _Hoja25 = value;
                }
                else
                {
                    // Reading the property after a failed second assignment still returns the
                    // original reference, not the value that was rejected.
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja26 Hoja26
        {
            get
            {
                return _Hoja26;
            }
            set
            {
                if ((_Hoja26 == null))
                {
                    _Hoja26 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja27 Hoja27
        {
            get
            {
                return _Hoja27;
            }
            set
            {
                if ((_Hoja27 == null))
                {
                    _Hoja27 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja28 Hoja28
        {
            get
            {
                return _Hoja28;
            }
            set
            {
                if ((_Hoja28 == null))
                {
                    _Hoja28 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja29 Hoja29
        {
            get
            {
                return _Hoja29;
            }
            set
            {
                if ((_Hoja29 == null))
                {
                    _Hoja29 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// The order in which these properties are declared has no effect on behaviour. Each one is
        /// independent and may be assigned at any time, in any order.
        /// </summary>
        internal static Hoja3 Hoja3
        {
            get
            {
                return _Hoja3;
            }
            set
            {
                if ((_Hoja3 == null))
                {
                    _Hoja3 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja30 Hoja30
        {
            get
            {
                return _Hoja30;
            }
            set
            {
                if ((_Hoja30 == null))
                {
                    _Hoja30 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja4 Hoja4
        {
            get
            {
                return _Hoja4;
            }
            set
            {
                if ((_Hoja4 == null))
                {
                    _Hoja4 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja5 Hoja5
        {
            get
            {
                return _Hoja5;
            }
            set
            {
                if ((_Hoja5 == null))
                {
                    _Hoja5 = value;
                }
                else
                {
                    // A null assignment here leaves the property unset, so the getter keeps
                    // returning null.
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja6 Hoja6
        {
            get
            {
                return _Hoja6;
            }
            set
            {
                if ((_Hoja6 == null))
                {
                    _Hoja6 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja7 Hoja7
        {
            get
            {
                return _Hoja7;
            }
            set
            {
                if ((_Hoja7 == null))
                {
                    _Hoja7 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja8 Hoja8
        {
            get
            {
                return _Hoja8;
            }
            set
            {
                if ((_Hoja8 == null))
                {
                    _Hoja8 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja9 Hoja9
        {
            get
            {
                return _Hoja9;
            }
            set
            {
                if ((_Hoja9 == null))
                {
                    _Hoja9 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// Follows the same write-once rule; the first non-null value stored is the one every later
        /// reader sees.
        /// </summary>
        internal static Hoja1 Hoja1
        {
            get
            {
                return _Hoja1;
            }
            set
            {
                if ((_Hoja1 == null))
                {
                    _Hoja1 = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Hoja2 Hoja2
        {
            get
            {
                return _Hoja2;
            }
            set
            {
                if ((_Hoja2 == null))
                {
                    _Hoja2 = value;
                }
                else
                {
                    // Like every other setter, this refuses a second assignment regardless of the
                    // value passed.
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// Caches the ribbon collection built on the first read of Ribbons. It stays null until
        /// that read succeeds.
        /// </summary>
        private static ThisRibbonCollection _ThisRibbonCollection;
        
        /// <summary>
        /// The property has no setter, so the cache can be filled only through the getter's lazy
        /// construction.
        /// </summary>
        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                // The first read builds the collection and later reads return the cached instance.
                // For example, two successive reads return the same object.
                if ((_ThisRibbonCollection == null))
                {
                    // The call is made on _factory, so if Factory has not been assigned, this
                    // throws NullReferenceException before anything is cached. A later read after
                    // Factory is set then retries the construction.
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
    }
}
