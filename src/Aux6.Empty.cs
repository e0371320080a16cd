using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using Microsoft.Office.Tools.Excel;
using Microsoft.CSharp;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Excel;

namespace RENRALIN
{
    internal partial class Aux6
    {
    }
}
