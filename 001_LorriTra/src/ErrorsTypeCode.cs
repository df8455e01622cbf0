/// <summary>
/// Int-backed error kinds, 0 to 6, for code, connection and user ID failures.
/// </summary>
public enum ErrorsTypeCode: int{
	EXPIRED_CODE = 0,
	ALREADY_USED = 1,
	INVALID_CODE = 2,
	EXCEPTION_HAPPENED = 3,
	CONNECTION_LOST = 4,
	NO_CONNECTION = 5,
	INVALID_USER_ID = 6
}
