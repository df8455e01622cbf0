/*
 * Effects a code can grant, such as credits, discounts or level settings, from None (0) to ERROR
 * (16).
 */
namespace LorriTra
{
	public enum CodeContentType
	{
		None,
		CREDIT_SC,
		CREDIT_HC,
		CREDIT_XP,
		SET_XP_LEVEL,
		CREDIT_ENERGY,
		CREDIT_UNLIMITED_ENERGY,
		CREDIT_ENERGY_RELOAD,
		DISCOUNT_STAFF,
		DISCOUNT_STAFF_ALL,
		DISCOUNT_TRAINING_CATEGORY,
		DISCOUNT_TRAINING_ALL,
		FREE_STAFF,
		SET_TRAINING_LEVEL,
		CREDIT_TACTICS,
		CREDIT_CHEST,
		ERROR
	}
}
