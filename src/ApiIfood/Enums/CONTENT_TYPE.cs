/*
 * Content types whose Description attributes hold the MIME type strings, read through
 * toStringDescription when request content is built.
 */
namespace ApiIfood.Enums
{
    using System.ComponentModel;

    public enum CONTENT_TYPE
    {
        [Description("application/json")]
        APPLICATION_JSON,
		[Description("multipart/form-data")]
		MULTIPART_FORM_DATA,
        [Description("application/x-www-form-urlencoded")]
        AplicationUrlEncoded
    }
}
