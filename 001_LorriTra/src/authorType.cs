/// <summary>
/// Author kinds numbered 0 to 7; ID_SPONSOR_AD has the same name as the authorId string that
/// TwisterView checks.
/// </summary>
public enum authorType
{
	ID_PREVIOUS_OPPONENT = 0,
	ID_NEXT_OPPONENT = 1,
	ID_FAN = 2,
	ID_MEDIA = 3,
	ID_MPT_TOUR = 4,
	ID_STAFF_MEMBERS = 5,
	ID_SPONSOR_AD = 6,
	ID_OLD_PLAYER_NEW_CAREER = 7
}
