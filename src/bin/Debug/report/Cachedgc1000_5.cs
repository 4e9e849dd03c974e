/*
 * Serves as a cached-report component for Crystal Reports: its cache settings are fixed, and it
 * builds a new ReportTemplate on request. The three properties return constants and their setters
 * ignore any assigned value. The cache members have no effect on CreateReport, which hands each
 * caller its own report object.
 */
namespace temple.bin.Debug.report
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class Cachedgc1000_5 : Component, ICachedReport
    {
        public Cachedgc1000_5()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get => 
                CachedReportConstants.DEFAULT_TIMEOUT;
            // The value is discarded, so the timeout always stays at the library's default
            // constant.
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get => 
                true;
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get => 
                false;
            set
            {
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Copying Site gives the new report the same site this component has, if any.
            ReportTemplate report = new ReportTemplate {
                Site = base.Site
            };
            return report;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // Null means this class supplies no customized cache key.
            return null;
        }
    }
}
