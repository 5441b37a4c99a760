using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace FeeCollectionSystem
{

    /// <summary>
    /// A CachedReportSource object that caches reports based on report request context.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedvnReport1 : Component, ICachedReport
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CachedvnReport1()
        {
        }

        /// <summary>
        /// Specifies if the report is a Cacheable report object. If true, the CrystalReportSource object can cache the report.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always cacheable; the setter ignores any value, so this property cannot be turned
            // off.
            get { return true ; }
            set {}
        }

        /// <summary>
        /// Specifies if we should share the Database logon information that is used by the ReportDocument with the CrystalReportSource.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Logon details are never shared with the CrystalReportSource; the setter has no
            // effect.
            get { return false ; }
            set {}
        }

        /// <summary>
        /// Returns the amount of time the report will be cached for. After timeout, the report will be refreshed.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // The cache lifetime is fixed at the library's default timeout; assigning a new value
            // changes nothing.
            get { return CachedReportConstants.DEFAULT_TIMEOUT ; }
            set {}
        }

        /// <summary>
        /// Creates an instance of the ReportDocument class (or your derived ReportDocument class).
        /// </summary>
        /// <returns>An instance of the ReportDocument class.</returns>
        public virtual ReportDocument CreateReport()
        {
            vnReport1 report = new vnReport1();

            // Passing on this component's Site gives the new report the same design-time
            // container.
            report.Site = this.Site;

            return report;
        }

        /// <summary>
        /// Accepts a report request context and returns a cache key.
        /// </summary>
        /// <param name="request">Contextual information that can be used to customize the cache key that will be returned.</param>
        /// <returns>The cache key that will be used to cache this report object. 
        /// If null is returned, the CrystalReportSource object will use the default key generation scheme.</returns>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null lets the CrystalReportSource use its default key scheme, so the
            // request context never changes the key.
            return null;
        }
    }
}
