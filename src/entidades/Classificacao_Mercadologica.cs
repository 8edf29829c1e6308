/*
 * Holds a classification's Guid, name and status, plus its name trimmed for iFood.
 */
using System;

namespace Entity {
    public class Classificacao_Mercadologica {
        public Guid Ide { get; set; }
        public string Nome { get; set; }
        public int Status { get; set; }

        /// <summary>
        /// Trims both ends, so " Lanches " gives "Lanches". A null Nome throws
        /// NullReferenceException.
        /// </summary>
        public string getNomeForIfood { get => this.Nome.Trim(); }

        public Classificacao_Mercadologica() {
            this.Ide = Guid.Empty;
            this.Nome = string.Empty;
            this.Status = 0;
        }
    }
}
