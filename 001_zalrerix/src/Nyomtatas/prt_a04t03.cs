using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace zalrerix.Nyomtatas
{
    /// <summary>
    /// Despite the class name, this wraps prt_a04t03.rpt. GumiTablaNyomtatas uses it for the a04t03
    /// table.
    /// </summary>
    public class ReportNoParameters : ReportClass
    {

        public ReportNoParameters()
        {
        }

        public override string ResourceName
        {
            // Renaming the class does not change the layout it loads. Only this string selects the
            // layout.
            get { return "prt_a04t03.rpt"; }
            set { }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1
        {
            // Sections are indexed from zero. Section1 to Section5 expect at least five sections,
            // and any missing one throws.
            get { return this.ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return this.ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return this.ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return this.ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return this.ReportDefinition.Sections[4]; }
        }

    }
}
