/*
 * Static holder for the single current IStaff service. IncreaseWeekFor forwards only while a
 * service is registered, and Unregister clears it whatever value is passed.
 */
using LorriTra.DataModelView;
using LorriTra._Staff;

namespace LorriTra
{
	public class Staff
	{
		public static IStaff					instance					{ get; private set; }

		public static bool						isAvailable					{ get { return instance != null; } }

		public static void						IncreaseWeekFor(PlayerProfile playerProfile)
		{
			if (instance != null)
			{
				instance.IncreaseWeekFor(playerProfile);
			}
		}

		internal static void						Register(IStaff value) 		{ instance = value;		}

		internal static void						Unregister(IStaff value) 	{ instance = null;		}
	}
}
