#pragma warning disable 1591

namespace RENRALIN {
    
    internal partial class Aux26 {
    }
}

#pragma warning restore 1591
