/*
 * Holds Lat and Lng as doubles, both 0 on a new instance.
 */
namespace Entity.Models.View.GoogleApiViewModels {
    public class LocationViewModel {
        public double Lat { get; set; }
        public double Lng { get; set; }

        public LocationViewModel() {
            this.Lat = this.Lng = 0;
        }
    }
}
