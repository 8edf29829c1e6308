/*
 * Holds a cancellation code id and description, the same field names as the stub's cancellation
 * reasons. Both start as empty strings.
 */
namespace Entity.Models.View.IfoodViewModels {
    public class CancellationViewModel {
        public string cancelCodeId { get; set; }
        public string description { get; set; }

        public CancellationViewModel() {
            this.cancelCodeId = this.description = string.Empty;
        }
    }
}
