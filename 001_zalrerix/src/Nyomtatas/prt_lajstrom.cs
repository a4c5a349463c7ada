using CrystalDecisions.CrystalReports.Engine;

namespace zalrerix.Nyomtatas
{
    /// <summary>
    /// Typed wrapper for the embedded prt_lajstrom.rpt layout, which prints the register of the institution's sheets (lajstrom_report).
    /// </summary>
    public class prt_lajstrom : ReportClass
    {
        public override string ResourceName
        {
            get { return "prt_lajstrom.rpt"; }
            set { }
        }
    }
}
