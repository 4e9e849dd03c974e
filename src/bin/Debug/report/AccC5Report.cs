/*
 * Binds the layout resource acc_c5.rpt to a typed report class and adds a component that hands out
 * fresh copies of it for report caching. AccC5Report gives the resource name to its base class and
 * exposes the layout's seven sections and three parameter fields by fixed position, so each
 * property depends on the order of those items inside the .rpt file. Cachedacc_c5 is the factory
 * side: a caching host asks it through ICachedReport whether and how long to cache, then calls
 * CreateReport to get a new AccC5Report that shares the component's Site.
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

    public class AccC5Report : ReportClass
    {
        public AccC5Report()
        {
        }

        /// <summary>
        /// The base class uses this name to locate and load the layout; the setter discards any
        /// value, so the name cannot be changed at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "acc_c5.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Sections are read by index 0 through 6 of the loaded definition; reordering or removing
        /// a section in acc_c5.rpt shifts every property below, and an index past the end throws.
        /// Both attributes keep these properties out of the property grid and out of designer
        /// serialization.
        /// </summary>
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Parameters are taken by position, not by name: temple_name is index 0, s1 index 1 and
        /// rad index 2 here. The hc1000 report puts s1 and temple_name in the other order, so
        /// callers must use the matching property rather than a shared index.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_temple_name
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_s1
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_rad
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class Cachedacc_c5 : Component, ICachedReport
    {
        public Cachedacc_c5()
        {
        }

        /// <summary>
        /// Each setter in this class drops its value, so the host always sees cacheable, no shared
        /// database logon, and the library's default timeout.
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
            // Each call yields a separate report instance; copying Site gives it the same
            // container services as this component.
            AccC5Report report = new AccC5Report ();
            report.Site = base.Site;
            return report;
        }

        /// <summary>
        /// Returning null offers no custom cache key for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
