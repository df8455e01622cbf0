/*
 * Parses strings into enum values without throwing. A generic parser handles any enum type, and an
 * exact-name matcher handles TrainingCategory; both report failure with false and the default
 * value.
 */
using System;
using LorriTra.DataModel;

namespace LorriTra
{
	public static class EnumHelper
	{
		public static bool TryParseEnum<TEnum>(string inValue, out TEnum outValue)
		{
			// Non-enum type arguments are rejected here, because Enum.Parse would throw for them.
			if (!typeof(TEnum).IsEnum)
			{
				outValue = default(TEnum);
				return false;
			}

			try
			{
				// The parse is case-sensitive and also accepts numeric strings; a null or unknown
				// name throws and becomes false.
				outValue = (TEnum)Enum.Parse(typeof(TEnum), inValue);
				
				return true;
			}
			catch (Exception)
			{
				outValue = default(TEnum);

				return false;
			}
		}

		/// <summary>
		/// Only the exact names Physical, Technical and Mental match. Anything else yields the unset
		/// value 0 and false.
		/// </summary>
		public static bool TryParseTrainingCategoryEnum(string inValue, out TrainingCategory outResult)
		{
			if (inValue == TrainingCategory.Physical.ToString())
				outResult = TrainingCategory.Physical;
			else if (inValue == TrainingCategory.Technical.ToString())
				outResult = TrainingCategory.Technical;
			else if (inValue == TrainingCategory.Mental.ToString())
				outResult = TrainingCategory.Mental;
			else
			{
				outResult = default(TrainingCategory);
				return false;
			}

			return true;
		}
	}
}
