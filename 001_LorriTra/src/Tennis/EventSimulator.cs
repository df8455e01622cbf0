/*
 * Turns one simulated point into a short list of timed match events, mapping the serve outcome to
 * an opening event and closing with a pause between points. Durations are drawn from the min/max
 * range configured per event type, so SetTimeSimulationConfiguration must run before any event is
 * created.
 */
using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra.Tennis
{
    public class EventSimulator
    {
        #region ServiceResult to Event Relationship
        /// <summary>
        /// A first or a second service both give the same serve event.
        /// </summary>
        static Dictionary<ServiceResult, EventLog.EventType> s_ServiceToEventType = new Dictionary<ServiceResult, EventLog.EventType>
        {
            { ServiceResult.Ace, EventLog.EventType.Ace},
            { ServiceResult.DoubleFault, EventLog.EventType.DoubleFault},
            { ServiceResult.SecondService, EventLog.EventType.ClassicRally},
            { ServiceResult.FirstService, EventLog.EventType.ClassicRally }
        };
        #endregion

        #region Private Fields
        TimeSimulationConfiguration m_TimeConfiguration;
        #endregion

        #region API
        /// <summary>
        /// Returns the simulator itself so the setter can be chained after construction.
        /// </summary>
        public EventSimulator SetTimeSimulationConfiguration(TimeSimulationConfiguration configuration)
        {
            m_TimeConfiguration = configuration;
            return this;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Always ends with a PauseBetweenPoints event, even when no serve event is added. A positive FTUE
        /// duration replaces only the serve event's random duration.
        /// </summary>
        public List<EventLog> SimulatePointEvent(PointLog pointLog, FTUEMatchScriptStep FTUEStep = null)
        {
            List<EventLog> result = new List<EventLog>();
            if (s_ServiceToEventType.ContainsKey(pointLog.serviceResult))
            {
                EventLog exchangeEvent = CreateEvent(s_ServiceToEventType[pointLog.serviceResult], pointLog);
                if (FTUEStep != null && FTUEStep.simulatedDuration > 0)
                {
                    exchangeEvent.simulatedDuration = FTUEStep.simulatedDuration;
                }
                result.Add(exchangeEvent);
            }
            EventLog endPointEvent = CreateEvent(EventLog.EventType.PauseBetweenPoints, null);
            result.Add(endPointEvent);
            return result;
        }

        public EventLog CreateChangeSideEvent()
        {
            return CreateEvent(EventLog.EventType.ChangeSide, null);
        }

        EventLog CreateEvent(EventLog.EventType eventType, PointLog pointLog)
        {
            // Event types absent from the time configuration get a duration of 0; a null
            // configuration throws on first use. The pause and change-side events carry a null
            // point log.
            EventLog result = new EventLog
            {
                simulatedDuration = m_TimeConfiguration.configurations.ContainsKey(eventType) ? m_TimeConfiguration.configurations[eventType].RandomMinMax() : 0,
                eventType = eventType,
                pointLog = pointLog
            };
            return result;
        }
        #endregion
    }
}
