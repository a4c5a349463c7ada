using CrystalDecisions.CrystalReports.Engine;

namespace zalrerix.Nyomtatas
{
    /// <summary>
    /// Typed wrapper for the embedded prt_roviditesek.rpt layout, which prints the abbreviations (ne_roviditesek).
    /// </summary>
    public class prt_roviditesek : ReportClass
    {
        public override string ResourceName
        {
            get { return "prt_roviditesek.rpt"; }
            set { }
        }
    }
}
