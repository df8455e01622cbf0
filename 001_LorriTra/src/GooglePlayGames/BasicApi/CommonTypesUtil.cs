/*
 * Tells whether a response status counts as success.
 */
namespace GooglePlayGames.BasicApi
{
    public class CommonTypesUtil
    {
        public static bool StatusIsSuccess(ResponseStatus status)
        {
            // Zero and negative values count as failures.
            return (int)status > 0;
        }
    }
}
