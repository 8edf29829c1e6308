/*
 * Response type with no fields, used where only the call's success matters.
 */
namespace ApiIfood.Responses
{
    public class OptionGroupLinkResponse : BaseResponse {
    }
}
