/*
 * Binds the layout resource hc1000_1.rpt to a typed report class and supplies a caching component
 * that creates it on demand. Hc1000Report has the same seven-section shape as the acc_c5 report,
 * with one group header and footer at indexes 2 and 4, and exposes three parameter fields by
 * position. Cachedhc1000_1 tells a cache host that it is always cacheable with the default timeout
 * and no shared database logon, and builds a new Hc1000Report carrying its Site on each
 * CreateReport call.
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

    public class Hc1000Report : ReportClass
    {
        public Hc1000Report()
        {
        }

        /// <summary>
        /// Only the name is returned; the base class loads the layout from it, and assignments are
        /// ignored.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "hc1000_1.rpt";
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        /// <summary>
        /// Group header and footer are read at indexes 2 and 4, bracketing Section3; adding or
        /// reordering sections in hc1000_1.rpt makes these properties point at the wrong section or
        /// throw.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// s1 is parameter 0 and temple_name parameter 1 here, the reverse of the acc_c5 report, so
        /// values must be set through these properties rather than by a shared index; s_t1 is index
        /// 2.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_s1
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_temple_name
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_s_t1
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class Cachedhc1000_1 : Component, ICachedReport
    {
        public Cachedhc1000_1()
        {
        }

        /// <summary>
        /// Setters in this class accept a value but store nothing, so a host cannot change the
        /// constants the getters return.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
            // A fresh report per call; assigning Site places it in the same container as this
            // component.
            Hc1000Report report = new Hc1000Report ();
            report.Site = base.Site;
            return report;
        }

        /// <summary>
        /// No custom key is offered; null is returned for every request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
