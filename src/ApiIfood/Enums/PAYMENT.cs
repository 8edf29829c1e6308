/*
 * Payment codes whose Description attributes repeat each member's name as its string form. The
 * members take default values counting from zero in declaration order, so IFOOD_ONLINE is 0 and
 * VIREST is 19. Reordering or inserting members therefore changes their numeric values.
 */
namespace ApiIfood.Enums
{
    using System.ComponentModel;

    public enum PAYMENT
    {
        [Description("IFOOD_ONLINE")]
        IFOOD_ONLINE,
        [Description("DIN")]
        DIN,
        [Description("BANRC")]
        BANRC,
        [Description("CRE")]
        CRE,
        [Description("DNREST")]
        DNREST,
        [Description("GER_CC")]
        GER_CC,
        [Description("GOODC")]
        GOODC,
        [Description("NUGO")]
        NUGO,
        [Description("RAM")]
        RAM,
        [Description("RDREST")]
        RDREST,
        [Description("REC")]
        REC,
        [Description("RHIP")]
        RHIP,
        [Description("VERDEC")]
        VERDEC,
        [Description("VSREST")]
        VSREST,
        [Description("BANRD")]
        BANRD,
        [Description("GER_CT")]
        GER_CT,
        [Description("GER_DC")]
        GER_DC,
        [Description("MEREST")]
        MEREST,
        [Description("RED")]
        RED,
        [Description("VIREST")]
        VIREST
    }
}
