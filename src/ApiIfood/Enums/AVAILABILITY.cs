/*
 * Availability states whose Description attributes carry the upper-case string form of each state.
 */
namespace ApiIfood.Enums
{
    using System.ComponentModel;

	public enum AVAILABILITY
    {
        [Description("AVAILABLE")]
        AVAILABLE,
        
        [Description("UNAVAILABLE")]
        UNAVAILABLE,
        
        [Description("DELETED")]
        DELETED
    }
}
