using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace zalrerix.Nyomtatas
{
    /// <summary>
    /// Typed wrapper for the embedded prt_a04t01.rpt layout. GumiTablaNyomtatas fills it with
    /// ne_a04t01 rows.
    /// </summary>
    public class prt_a04t01 : ReportClass
    {

        public prt_a04t01()
        {
        }

        public override string ResourceName
        {
            // The engine loads the layout under this resource name, so it must match the embedded
            // file. Assigned values are ignored.
            get { return "prt_a04t01.rpt"; }
            set { }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

    /// <summary>
    /// Cache-aware factory that hands out new prt_a04t01 instances.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class Cachedprt_a04t01 : Component, ICachedReport
    {
        public Cachedprt_a04t01()
        {
        }
        // Gets a value indicating whether the report supports caching, by default this is true.
        public virtual bool IsCacheable
        {
            get { return true; }
            // Assigned values are ignored, so the report always reports itself as cacheable.
            set { }
        }

        //This method returns a ReportDocument which has all the reported customization
        // except the data source information i.e. SetDataSource(), SetParamterFiledvalue methods
        // Note: This method should always create a new ReportDocument object 
        public virtual ReportDocument CreateReport()
        {
            prt_a04t01 rptdoc = new prt_a04t01();
            // The new report shares this component's site and container.
            rptdoc.Site = this.Site;
            return rptdoc;
        }

        // Whether the cache is to be shared by all users or each user gets his own copy.
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        // The time before the report expires.
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        // This returns a customized name for the report that is being cached. The name returned should be a function of report parameters.
        public virtual String GetCustomizedCacheKey(RequestContext request)
        {
            // Always null. No key is built here from report parameters.
            String key = null;
            return key;
        }
    }
}
