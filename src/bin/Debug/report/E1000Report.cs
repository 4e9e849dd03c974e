/*
 * Binds the layout resource e1000_1.rpt to a typed report class and pairs it with a component that
 * creates fresh copies for a report cache. E1000Report exposes five sections by fixed index and
 * declares no parameter field properties. Cachede1000_1 answers the ICachedReport queries with
 * constant values and builds a new E1000Report that carries over its Site each time CreateReport
 * is called.
 */
namespace temple.bin.Debug.report
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;

    public class E1000Report : ReportClass
    {
        public E1000Report()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "e1000_1.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Indexes 0 to 4 follow the section order in e1000_1.rpt; this layout has no group header
        /// or footer properties, unlike the other two reports, so a section added to the file
        /// shifts these indexes.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class Cachede1000_1 : Component, ICachedReport
    {
        public Cachede1000_1()
        {
        }

        /// <summary>
        /// Fixed answers: always cacheable, never shares database logon details, default timeout;
        /// the empty setters ignore assignments.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call returns a new instance, and the shared Site gives it the component's
            // container services.
            E1000Report report = new E1000Report ();
            report.Site = base.Site;
            return report;
        }

        /// <summary>
        /// Null means no per-request key is provided.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
