/*
 * Response format selector whose only member is JSON.
 */
namespace ApiIfood
{
    public enum RESPONSE_TYPE
    {
        JSON
    }
}
