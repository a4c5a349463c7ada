using CrystalDecisions.CrystalReports.Engine;

namespace zalrerix.Nyomtatas
{
    /// <summary>
    /// Typed wrapper for the embedded prt_hibalista.rpt layout, which prints the error list (ne_HibaListaNyomtatas).
    /// </summary>
    public class prt_hibalista : ReportClass
    {
        public override string ResourceName
        {
            get { return "prt_hibalista.rpt"; }
            set { }
        }
    }
}
