using CrystalDecisions.CrystalReports.Engine;

namespace zalrerix.Nyomtatas
{
    /// <summary>
    /// Typed wrapper for the embedded prt_a04t13.rpt layout, which prints the expandable table a04t13 (ne_a04t13).
    /// </summary>
    public class prt_a04t13 : ReportClass
    {
        public override string ResourceName
        {
            get { return "prt_a04t13.rpt"; }
            set { }
        }
    }
}
