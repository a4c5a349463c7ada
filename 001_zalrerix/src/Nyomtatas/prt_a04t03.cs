/*
 * Binds the embedded prt_a04t03.rpt layout to a ReportClass so it can be created with new, given a
 * DataTable and printed. Five properties expose the layout's first sections by position.
 */
using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace zalrerix.Nyomtatas
{
    /// <summary>
    /// Typed wrapper for the embedded prt_a04t03.rpt layout. GumiTablaNyomtatas fills it with
    /// ne_a04t03 rows.
    /// </summary>
    public class prt_a04t03 : ReportClass
    {

        public prt_a04t03()
        {
        }

        /// <summary>
        /// Tells the Crystal engine which embedded layout to load.
        /// </summary>
        public override string ResourceName
        {
            get { return "prt_a04t03.rpt"; }
            // Assigned values are ignored, so the resource name cannot change.
            set { }
        }


        /// <summary>
        /// Both attributes keep the section out of the property grid and out of designer
        /// serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1
        {
            // Sections are read by index, so Section1 to Section5 follow the layout's own section
            // order.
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
