/*
 * Maps a trigger schedule to a payload holding a whole-minute interval and a period name. ToModel
 * builds TriggerScheduleDefault from the parsed period and the interval, and FromModel reverses
 * this. PeriodDetails_ApiModel translates between period objects and their text.
 */
using WELTERIX.Tools.TriggerSchedule;
using WELTERIX.Tools.TriggerSchedule.Definition;
using System;
namespace PELDARIX.Edge.Connector.Common.ApiModel
{
    public class TriggerSchedule_ApiModel
    {
        public int IntervalMin { get; set; } = new int();
        public ITriggerSchedule ToModel()
        {
            return new TriggerScheduleDefault(this.Period.ToModel(), TimeSpan.FromMinutes((double)this.IntervalMin));
        }

        public static TriggerSchedule_ApiModel FromModel(ITriggerSchedule triggerSchedule)
        {
            // The cast truncates: a 90-second interval gives TotalMinutes 1.5 and IntervalMin 1,
            // and anything under a minute gives 0, so sub-minute precision is lost on a round
            // trip.
            return new TriggerSchedule_ApiModel { IntervalMin = (int)triggerSchedule.Interval.TotalMinutes, Period = PeriodDetails_ApiModel.FromModel(triggerSchedule.Period) };
        }

        public PeriodDetails_ApiModel Period { get; set; } = new PeriodDetails_ApiModel();
        public class PeriodDetails_ApiModel
        {
            public IPeriod ToModel()
            {
                // Matching is exact and case-sensitive. An empty text, which is the property
                // default, is read as Always, and any other unlisted text throws.
                switch (this.PeriodText)
                {
                    case "Always":
                        return new PeriodAlways();
                    case "Never":
                        return new PeriodNever();
                    case "":
                        return new PeriodAlways();
                    default:
                        throw new Exception("Cannot convert period " + this.PeriodText);
                }
            }
            public static PeriodDetails_ApiModel FromModel(IPeriod period)
            {
                // Only PeriodAlways and PeriodNever have a text form; any other IPeriod
                // implementation throws.
                switch (period)
                {
                    case PeriodAlways _:
                        return new PeriodDetails_ApiModel
                        {
                            PeriodText = "Always"
                        };
                    case PeriodNever _:
                        return new PeriodDetails_ApiModel
                        {
                            PeriodText = "Never"
                        };
                    default:
                        throw new Exception($"Cannot convert period {period.GetType()}");
                }
            }

            public string PeriodText { get; set; } = string.Empty;
        }
    }
}
