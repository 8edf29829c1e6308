/*
 * Abstract base holding a latitude and longitude pair as doubles, both zero until assigned.
 */
namespace ApiIfood.Abstracts
{
    public abstract class ModelBaseCoordinates
    {
        public double latitude { get; set; }
        public double longitude { get; set; }

        public ModelBaseCoordinates()
        {
            latitude = longitude = 0;
        }
    }
}
