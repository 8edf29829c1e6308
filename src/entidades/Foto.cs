/*
 * Holds an image as bytes with a Guid. A new instance has Guid.Empty and a zero-length array, not
 * null.
 */
using System;

namespace Entity {
    public class Foto {
        public Guid Ide { get; set; }
        public byte[] Imagem { get; set; }

        public Foto() {
            this.Ide = Guid.Empty;
            this.Imagem = new byte[0];
        }
    }
}
