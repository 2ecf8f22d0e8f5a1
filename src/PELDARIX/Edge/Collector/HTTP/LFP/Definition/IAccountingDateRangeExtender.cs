namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    /// <summary>
    /// Extends the range of the accounting date
    /// </summary>
    public interface IAccountingDateRangeExtender
    {
        /// <summary>
        /// A null lastCollected means the printer has no earlier collection. Returns the range to
        /// request up to now.
        /// </summary>
        DateRange Extend(Date? lastCollected, Date now);
    }
}
