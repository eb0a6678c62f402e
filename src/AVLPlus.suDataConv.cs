/*
 * Subclasses of sasService data types whose ToString overrides return one descriptive field, such
 * as a name or description, so anything that renders these objects as text shows that field
 * instead of the type name. Two log classes add methods that fill their base array field from a
 * caller-supplied array, and the counter log adds description and unit fields; the remaining
 * classes add nothing to their base types.
 */
using System;
using System.Linq;

namespace AVL_Plus
{
	public class suMobileStatusLog : sasService.MobileStatusLog
	{
		public override string ToString()
		{
			return status.ToString();
		}

	}

	public class suServicesLog : sasService.ServicesLog
	{
		/// <summary>
		/// Count() on a null argument throws ArgumentNullException; otherwise the field ends up
		/// referencing the caller's own array, so later changes to either array are seen through
		/// the other.
		/// </summary>
		public void addStatusLog(suServiceStatusLog[] myServiceStatusLog)
		{
			// Cria o vector para guardar os dados
			statusLog = new suServiceStatusLog[myServiceStatusLog.Count()];

			// Passa os itens para o respectivo vector
			this.statusLog = myServiceStatusLog;
		}


	}

	public class suServiceStatusLog : sasService.ServiceStatusLog
	{

	}

	public class suAccount : sasService.AccountInfo
	{
		public override string ToString()
		{
			return a_name;
		}
	}

	public class suFleet : sasService.FleetInfo
	{
		public override string ToString()
		{
			return f_name;
		}
	
	}

	public class suMobile : sasService.Mobile
	{

		public override string ToString()
		{
			return mDescription;
		}
	}

	public class suPassengerLog : sasService.PassengersLog
	{

	}

	public class suDriverLog : sasService.DriversLog
	{

	}

	public class suCounterLog : sasService.CounterLog
	{

		/// <summary>
		/// Extra text carried alongside the inherited counter data, which the base type does not
		/// hold.
		/// </summary>
		public string description;

		public string unit;
	
	}

	public class suAlert : sasService.Alert
	{
		public override string ToString()
		{
			return aDescription;
		}
	}

	public class suEventLocation : sasService.EventLocation
	{
		public override string ToString()
		{
			return eventDescription;
		}
	}

	public class suDriver : sasService.Driver
	{
		public override string ToString()
		{
			return dr_name;
		}
	}

	public class suGroup : sasService.MobileGroup
	{
		public override string ToString()
		{
			return gName;
		}
	}

	public class suItinerary : sasService.Itinerary
	{
		public override string ToString()
		{
			return It_name;
		}
	}

	public class suItPoint : sasService.ItPoint
	{
		public override string ToString()
		{
			return geofence_name;
		}
	}

	public class suItLog : sasService.ItLog
	{
		/// <summary>
		/// Unlike addStatusLog, builds a new array of new suItPointLog objects, so ItPointsLog
		/// shares no element objects with the argument; a null element throws
		/// NullReferenceException partway through the loop.
		/// </summary>
		public void addItPointLog(suItPointLog[] myItPointLog)
		{
			// Cria o vector para guardar os dados
			ItPointsLog = new suItPointLog[myItPointLog.Count()];

			// Passa os itens para o respectivo vector
			for (int i = 0; i < myItPointLog.Count(); i++)
			{
				ItPointsLog[i] = new suItPointLog();
				// Eleven fields are copied one by one; any other member of ItPointLog keeps its
				// default value in the new objects.
				ItPointsLog[i].p_index = myItPointLog[i].p_index;
				ItPointsLog[i].p_violation = myItPointLog[i].p_violation;
				ItPointsLog[i].p_error = myItPointLog[i].p_error;
				ItPointsLog[i].p_realtime = myItPointLog[i].p_realtime;
				ItPointsLog[i].p_gpstime = myItPointLog[i].p_gpstime;
				ItPointsLog[i].p_expectedtime = myItPointLog[i].p_expectedtime;
				ItPointsLog[i].p_difference = myItPointLog[i].p_difference;
				ItPointsLog[i].p_total = myItPointLog[i].p_total;
				ItPointsLog[i].p_ingresos = myItPointLog[i].p_ingresos;
				ItPointsLog[i].p_salidas = myItPointLog[i].p_salidas;
				ItPointsLog[i].p_bloqueos = myItPointLog[i].p_bloqueos;
			}
		}

	}

	public class suItPointLog : sasService.ItPointLog
	{

	}

	public class suUserProfile : sasService.UserProfile
	{

	}
	
	public class suCANVariable : sasService.CANVariables
	{
		public override string ToString()
		{
			return vDescription;
		}
	}

	public class suCANEventLocation : sasService.CANEventLocation
	{
	
	}

	public class suQuickMessageLog: sasService.QuickMessageLog
	{
	
	}



}
